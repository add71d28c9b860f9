/*
 * Collects think reports from the black and white USI engines and shows them on the board. Each
 * engine setter moves the ThinkReportChanged subscription from the old engine to the new one.
 * Reports go to AddReport, which stores the main line on the current node and draws its best move
 * as an arrow, and to the static updaters, which set the main board's evaluation scores.
 */
using System;
using System.Collections.Generic;
using WhaleLibrary.Usi;
using Ragnarok.ObjectModel;
using Ragnarok.Shogi;
using Ragnarok.Forms.Shogi.View;
using System.Drawing;

namespace WhaleLibrary.Model
{
    public sealed class GameModel : NotifyObject
    {
        private IUsiEngine blackEngine;

        public IUsiEngine BlackEngine
        {
            get
            {
                return this.blackEngine;
            }
            set
            {
                if ( this.blackEngine != value )
                {
                    if ( this.blackEngine != null )
                    {
                        this.blackEngine.ThinkReportChanged -= new EventHandler<UsiThinkReportEventArgs>( this.blackEngine_ThinkReportChanged );
                    }
                    this.blackEngine = value;
                    if ( this.blackEngine != null )
                    {
                        this.blackEngine.ThinkReportChanged += this.blackEngine_ThinkReportChanged;
                    }
                    this.RaisePropertyChanged( "BlackEngine" );
                }
            }
        }

        
        private IUsiEngine whiteEngine;

        public IUsiEngine WhiteEngine
        {
            get
            {
                return this.whiteEngine;
            }
            set
            {
                if ( this.whiteEngine != value )
                {
                    if ( this.whiteEngine != null )
                    {
                        this.whiteEngine.ThinkReportChanged -= new EventHandler<UsiThinkReportEventArgs>( this.whiteEngine_ThinkReportChanged );
                    }
                    this.whiteEngine = value;
                    if ( this.whiteEngine != null )
                    {
                        this.whiteEngine.ThinkReportChanged += this.whiteEngine_ThinkReportChanged;
                    }
                    this.RaisePropertyChanged( "WhiteEngine" );
                }
            }
        }

        public bool IsSaveReport { get; set; } = true;

        private void analyzeEngine_ThinkReportChanged( object sender , UsiThinkReportEventArgs e )
        {
            this.AddReport( e.AddedReport , BWType.Black );
        }


        private void blackEngine_ThinkReportChanged( Object sender , UsiThinkReportEventArgs e )
        {
            this.AddReport( e.AddedReport , BWType.Black );
            UpdateEvaluationValue1( e.AddedReport );
        }

        private void whiteEngine_ThinkReportChanged( Object sender , UsiThinkReportEventArgs e )
        {
            this.AddReport( e.AddedReport , BWType.White );
            // White's score goes to the second slot only when a black engine is also set; a lone
            // white engine uses the first slot.
            if ( this.BlackEngine != null )
            {
                UpdateEvaluationValue2( e.AddedReport );
            }
            else
            {
                UpdateEvaluationValue1( e.AddedReport );
            }
        }


        public void AddReport( UsiThinkReport report , BWType myTurn )
        {
            if ( report == null )
            {
                return;
            }

            // A report is stored only when saving is on, the node tree's board has the reporting
            // side to move, and the report is the first or only PV line. A MultiPV 2 report, for
            // example, is ignored.
            if ( this.IsSaveReport && LibGlobal.NodeTree.Board.Turn == myTurn && report.MultiPV <= 1 )
            {
                var pvInfoList = LibGlobal.NodeTree.CurrNode.PVInfoList;

                // The current node keeps a single PV entry, which each accepted report replaces.
                pvInfoList.Clear();
                pvInfoList.Add( new PVInfo()
                {
                    Value = report.Score.Absolute.Value ,
                    MoveList = report.PVSeq ,
                } );

                // The graph is refreshed after the node's PV value changes.
                LibGlobal.NodeTree.UpdateGraph();

                // The arrow list is replaced with the report's best move alone.
                LibGlobal.MainBoardModel.MoveArrowList = new List<MoveArrowInfo>()
                {
                    new MoveArrowInfo( report.PVMove , ArrowColor( report.PVMove ) )
                };
            }
        }

        /// <summary>
        /// Black moves get a red arrow and white moves a blue one; a null move gets a transparent
        /// color.
        /// </summary>
        public static Color ArrowColor( Move move )
        {
            if ( move == null )
            {
                return Color.Transparent;
            }
            if ( move.BWType == BWType.Black )
            {
                return Color.FromArgb( 200 , 20 , 20 );
            }
            return Color.FromArgb( 20 , 20 , 202 );
        }

        public static void UpdateEvaluationValue1( UsiThinkReport report )
        {
            if ( report == null )
            {
                return;
            }
            LibGlobal.MainBoardModel.EvaluationScore1 = report.Score;
        }

        public static void UpdateEvaluationValue2( UsiThinkReport report )
        {
            if ( report == null )
            {
                return;
            }
            LibGlobal.MainBoardModel.EvaluationScore2 = report.Score;
        }
    }
}
