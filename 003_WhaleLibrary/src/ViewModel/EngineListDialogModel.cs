/*
 * Connects an engine selection dialog to EngineListModel. It shows the model's engine list, builds
 * a runnable engine for a chosen row, registers a new engine from connection data and removes rows
 * by index.
 */
using Ragnarok.ObjectModel;
using System;
using WhaleLibrary.Model;
using WhaleLibrary.Usi;
using WhaleLibrary.Usi.Engine;

namespace WhaleLibrary.ViewModel
{
    /// <summary>
    /// エンジンの選択
    /// </summary>
    public sealed class EngineListDialogModel
    {
        readonly EngineListModel model;

        public EngineListDialogModel(EngineListModel model)
        {
            this.model = model;
            this.EngineDataList = model.EngineDataList;
        }

        public NotifyCollection<UsiEngineData> EngineDataList { get; private set; }

        /// <summary>
        /// エンジンを作って返す
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public UsiEngine CreateEngine(int index)
        {
            try
            {
                // A negative index means no selection and gives null. Any exception from the
                // lookup or from creation is reported through LibGlobal.ShowError, and the method
                // then returns null.
                if (index < 0) return null;

                var data = this.EngineDataList[index];
                if (data == null) return null;

                return UsiEngineHolder.Create(data, "N");
            }
            catch (Exception ex)
            {
                LibGlobal.ShowError(ex, "エンジンの作成に失敗しました。");
            }

            return null;
        }

        /// <summary>
        /// エンジンの追加
        /// </summary>
        /// <param name="connectData"></param>
        public void AddEngine(UsiConnectData connectData)
        {
            // The engine is disposed as soon as AddData returns, so AddData must take what it
            // needs before then. Exceptions here are not caught and reach the caller.
            using (var engine = UsiEngineHolder.Create(UsiEngineData.CreateEngine(connectData), "N"))
            {
                this.model.AddData(engine as UsiComputerEngine);
            }
        }

        /// <summary>
        /// エンジンの削除
        /// </summary>
        /// <param name="index"></param>
        public void RemoveEngine(int index)
        {
            // The index goes to the model without any check.
            this.model.RemoveData(index);
        }
    }
}
