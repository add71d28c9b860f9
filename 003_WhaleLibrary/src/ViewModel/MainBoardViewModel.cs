using System.Drawing;
using Ragnarok;
using Ragnarok.Forms;
using Ragnarok.Forms.Bindings;
using Ragnarok.Forms.Shogi;
using Ragnarok.Forms.Shogi.View;
using Ragnarok.ObjectModel;
using Ragnarok.ObjectModel.Primitive;
using Ragnarok.Shogi;
using Ragnarok.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using WhaleLibrary.Model;
using Ragnarok.IO;

namespace WhaleLibrary.ViewModel
{
	/// <summary>
	/// メイン盤面のViewModelです。
	/// </summary>
	public sealed class MainBoardViewModel : NotifyObject
	{
		/// <summary>
		/// The title of the built-in image that starts each image list. It is written back to the
		/// settings whenever a saved file name is not found.
		/// </summary>
		public const string DefaultImageTitle = "default";


		/// <summary>
		/// Backing store for the image, opacity, evaluation and arrow properties; their setters
		/// write straight into it.
		/// </summary>
		private readonly SettingsBase settings;


		public MainBoardViewModel(SettingsBase settings, MoveNodeTree nodeTree)
		{
			this.settings = settings;
			this.NodeTree = nodeTree;

			// EditMode forwards to NodeTree, so this sets the tree's mode, not a local value.
			this.EditMode = EditMode.None;
			this.ViewSide = BWType.Black;
			this.BlackPlayerName = "先手";
			this.WhitePlayerName = "後手";

			// Element A starts enabled, but IsVisibleEvaluationElement1 also needs IsUseEvaluation
			// from the settings.
			this.IsUseEvaluationElement1 = true;

			// The settings and the move tree are registered here. The DependOnProperty attributes
			// that name SettingsBase or MoveNodeTree refer to properties of these two objects.
			this.AddDependModel(settings);
			this.AddDependModel(nodeTree);
		}


		/// <summary>
		/// 将棋エレメントにバインドします。
		/// </summary>
		public void BindShogi(GLShogiElement element, BindingsCollection bindings)
		{
			// Each pair is an element property name and then a property of this class, given as
			// strings. Renaming a property here breaks its binding without a compile error. The
			// last two are OneWay, so the element does not write arrows back.
			bindings.Add(element, "Board", this, "ViewBoard");
			bindings.Add(element, "EditMode", this, "EditMode");
			bindings.Add(element, "ViewSide", this, "ViewSide");
			bindings.Add(element, "BoardOpacity", this, "BoardOpacity");
			bindings.Add(element, "PieceBitmap", this, "PieceImage");
			bindings.Add(element, "BoardBitmap", this, "BoardImage");
			bindings.Add(element, "PieceBoxBitmap", this, "PieceBoxImage");
			bindings.Add(element, "BlackPlayerName", this, "BlackPlayerName");
			bindings.Add(element, "WhitePlayerName", this, "WhitePlayerName");
			bindings.Add(element, "BlackTime", this, "BlackThinkTime");
			bindings.Add(element, "WhiteTime", this, "WhiteThinkTime");
			bindings.Add(element, "BlackTotalTime", this, "BlackTotalTime");
			bindings.Add(element, "WhiteTotalTime", this, "WhiteTotalTime");
			bindings.Add(element, "IsArrowVisible", this, "IsArrowVisible", BindingMode.OneWay);
			bindings.Add(element, "MoveArrowList", this, "MoveArrowList", BindingMode.OneWay);
		}

		/// <summary>
		/// 評価値エレメントを結び付けます。
		/// </summary>
		public void BindEvaluation(GLEvaluationElement elem, int index,
			BindingsCollection bindings, List<ImageSetInfo> imageSetList)
		{
			// The element gets its own copy, so later changes to the caller's list do not reach
			// it.
			elem.ImageSetList = new List<ImageSetInfo>(imageSetList);

			// The index is appended to the property names, and only 1 and 2 exist here. For
			// example, index 2 binds "DisplayScore2", "IsShowEvaluationValue2" and
			// "IsVisibleEvaluationElement2".
			bindings.Add(elem, "ImageSetTitle", this, "EvaluationImageSetTitle" + index);
			bindings.Add(elem, "IsVisible", this, "IsVisibleEvaluationElement" + index, BindingMode.OneWay);
			bindings.Add(elem, "IsVisibleValue", this, "IsShowEvaluationValue" + index);
			bindings.Add(elem, "IsValueFullWidth", this, "IsValueFullWidth" + index);
			bindings.Add(elem, "ProgrammableScore", this, "DisplayScore" + index, BindingMode.OneWay);
		}


		/// <summary>
		/// 譜の木構造を取得します。
		/// </summary>
		public MoveNodeTree NodeTree { get; private set; }

		/// <summary>
		/// 盤面オブジェクトを取得します。
		/// </summary>
		[DependOnProperty(typeof(MoveNodeTree), "Board")]
		public Board Board { get { return NodeTree.Board; } }

		/// <summary>
		/// 表示する盤面オブジェクトを取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(MoveNodeTree), "ViewBoard")]
		public Board ViewBoard
		{
			// The board the element displays. Like Board, it lives on NodeTree, so setting it
			// changes the tree.
			get { return NodeTree.ViewBoard; }
			set { NodeTree.ViewBoard = value; }
		}

		/// <summary>
		/// エディットモードを取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(MoveNodeTree), "EditMode")]
		public EditMode EditMode
		{
			get { return NodeTree.EditMode; }
			set { NodeTree.EditMode = value; }
		}

		/// <summary>
		/// 表示する陣営を取得または設定します。
		/// </summary>
		public BWType ViewSide
		{
			// Starts as Black in the constructor and is kept in this object, not in the settings.
			get { return GetValue<BWType>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// 先手の名前を取得または設定します。
		/// </summary>
		public string BlackPlayerName
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}
		/// <summary>
		/// 後手の名前を取得または設定します。
		/// </summary>
		public string WhitePlayerName
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// 駒画像のファイル名を取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(SettingsBase), "IM_PieceImageFileName")]
		public string PieceImageFileName
		{
			// Stored in the settings, so a chosen piece image persists with them.
			get { return settings.IM_PieceImageFileName; }
			set { settings.IM_PieceImageFileName = value; }
		}
		/// <summary>
		/// 駒画像を取得します。
		/// </summary>
		[DependOnProperty("PieceImageFileName")]
		public Bitmap PieceImage
		{
			get
			{
				// Each read builds a fresh list from disk and closes the bitmaps of every entry
				// except the match. If the title is not found, for example a saved "old" that is
				// no longer in the folder, the name is reset to "default" and the built-in bitmap
				// is returned. When DataDir is null the list is empty, so this always falls back.
				var title = PieceImageFileName;
				var imageData = FindImageData(PieceImageDataList, title);
				if (imageData == null)
				{
					PieceImageFileName = DefaultImageTitle;
					return GLShogiElement.DefaultPieceBitmap;
				}
				return imageData.Bitmap;
			}
		}
		/// <summary>
		/// 盤画像のファイル名を取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(SettingsBase), "IM_BoardImageFileName")]
		public string BoardImageFileName
		{
			get { return settings.IM_BoardImageFileName; }
			set { settings.IM_BoardImageFileName = value; }
		}
		/// <summary>
		/// 盤画像を取得します。
		/// </summary>
		[DependOnProperty("BoardImageFileName")]
		public Bitmap BoardImage
		{
			get
			{
				// Same lookup as PieceImage, using the board list and the built-in board bitmap.
				var title = BoardImageFileName;
				var imageData = FindImageData(BoardImageDataList, title);
				if (imageData == null)
				{
					BoardImageFileName = DefaultImageTitle;
					return GLShogiElement.DefaultBoardBitmap;
				}
				return imageData.Bitmap;
			}
		}
		/// <summary>
		/// 駒台画像のファイル名を取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(SettingsBase), "IM_PieceBoxImageFileName")]
		public string PieceBoxImageFileName
		{
			get { return settings.IM_PieceBoxImageFileName; }
			set { settings.IM_PieceBoxImageFileName = value; }
		}
		/// <summary>
		/// 駒台画像を取得します。
		/// </summary>
		[DependOnProperty("PieceBoxImageFileName")]
		public Bitmap PieceBoxImage
		{
			get
			{
				// Same lookup as PieceImage, using the piece box list and the built-in piece box
				// bitmap.
				var title = PieceBoxImageFileName;
				var imageData = FindImageData(PieceBoxImageDataList, title);
				if (imageData == null)
				{
					PieceBoxImageFileName = DefaultImageTitle;
					return GLShogiElement.DefaultPieceBoxBitmap;
				}
				return imageData.Bitmap;
			}
		}
		/// <summary>
		/// 盤画像の不透明度を0～1の範囲で取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(SettingsBase), "IM_BoardOpacity")]
		public double BoardOpacity
		{
			get { return settings.IM_BoardOpacity; }
			// The value is passed through MathEx.Between with bounds 0.0 and 1.0 before it is
			// stored.
			set { settings.IM_BoardOpacity = MathEx.Between(0.0, 1.0, value); }
		}
		/// <summary>
		/// 盤画像の不透明度をUI上の0～100の範囲で取得または設定します。
		/// </summary>
		[DependOnProperty("BoardOpacity")]
		public decimal BoardOpacityDecimal
		{
			// Converts between the stored 0 to 1 value and the 0 to 100 scale used in the UI. For
			// example, a stored 0.75 reads as 75, and setting 40 stores 0.4 through BoardOpacity's
			// setter.
			get { return Convert.ToDecimal(BoardOpacity * 100); }
			set { BoardOpacity = (double)(value / 100.0M); }
		}

		/// <summary>
		/// バリエーションボーダの不透明度を取得または設定します。
		/// </summary>
		public double VariationBorderOpacity
		{
			// Kept in this object and not bound in BindShogi.
			get { return GetValue<double>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// 駒画像の画像データのリストを取得します。
		/// </summary>
		public static NotifyCollection<ImageData> PieceImageDataList
		{
			// Static, and each read scans the folder again and returns a new list. The image
			// getters above rely on this, so every lookup loads fresh data.
			get { return CreateImageList("Piece", GLShogiElement.DefaultPieceBitmap); }
		}
		/// <summary>
		/// 盤画像の画像データのリストを取得します。
		/// </summary>
		public static NotifyCollection<ImageData> BoardImageDataList
		{
			get { return CreateImageList("Board", GLShogiElement.DefaultBoardBitmap); }
		}
		/// <summary>
		/// 駒台画像の画像データのリストを取得します。
		/// </summary>
		public static NotifyCollection<ImageData> PieceBoxImageDataList
		{
			get { return CreateImageList("PieceBox", GLShogiElement.DefaultPieceBoxBitmap); }
		}

		/// <summary>
		/// 画像リストを作成します。
		/// </summary>
		private static NotifyCollection<ImageData> CreateImageList(string typeDir, Bitmap defaultImage)
		{
			// Without a data folder there is no default entry either, so the lookups always fall
			// back to the built-in bitmaps.
			if (LibGlobal.DataDir == null) { return new NotifyCollection<ImageData>(); }

			// The built-in image is always the first entry, followed by the files in the order
			// they were enumerated.
			ImageData defaultImageData = new ImageData(DefaultImageTitle, defaultImage, false);
			var imageDataList = LoadImageList(typeDir);

			NotifyCollection<ImageData> resultList = new NotifyCollection<ImageData>();
			resultList.Add(defaultImageData);
			imageDataList.ForEach(e => resultList.Add(e));
			return resultList;
		}
		/// <summary>
		/// 題名の画像データを探し、それ以外に読み込んだビットマップを閉じます。
		/// </summary>
		private static ImageData FindImageData(NotifyCollection<ImageData> imageDataList, string title)
		{
			// The first entry with a matching title wins. Every other entry, including later
			// duplicates of the title, has CloseBitmap called. When nothing matches, all entries
			// are closed and null is returned.
			var imageData = imageDataList.FirstOrDefault(e => e.Title == title);
			foreach (var data in imageDataList.Where(e => e != imageData))
			{
				data.CloseBitmap();
			}
			return imageData;
		}
		/// <summary>
		/// ファイルリストから画像データのリストを取得します。
		/// </summary>
		private static List<ImageData> LoadImageList(string typeDir)
		{
			// Reads every file in Image/<typeDir> relative to DataDir, keeps only image
			// extensions, and drops any file for which LoadImageData returns null.
			Uri dirUrl = new Uri(LibGlobal.DataDir, "Image/" + typeDir);
			var list = System.IO.Directory.EnumerateFiles(dirUrl.LocalPath, "*")
				.Where(e => IsImageFile(e)).Select(e => ImageData.LoadImageData(e))
				.Where(e => e != null).ToList();
			return list;
		}
		/// <summary>
		/// 画像ファイルであるか判定します。
		/// </summary>
		private static bool IsImageFile(string path)
		{
			// The extension check ignores case: "a.PNG" is accepted, while ".jpeg" and ".gif" are
			// not.
			if (string.IsNullOrEmpty(path)) { return false; }

			string extension = System.IO.Path.GetExtension(path);
			return extension.Equals(".bmp", StringComparison.InvariantCultureIgnoreCase)
				|| extension.Equals(".jpg", StringComparison.InvariantCultureIgnoreCase)
				|| extension.Equals(".png", StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// 評価値Aスコアを取得または設定します。
		/// </summary>
		public Score EvaluationScore1
		{
			get { return GetValue<Score>(); }
			set { SetValue(value); }
		}
		/// <summary>
		/// 評価値Bスコアを取得または設定します。
		/// </summary>
		public Score EvaluationScore2
		{
			get { return GetValue<Score>(); }
			set { SetValue(value); }
		}
		/// <summary>
		/// バリエーション評価値Aスコアを取得または設定します。
		/// </summary>
		public Score VariationScore1
		{
			get { return GetValue<Score>(); }
			// DisplayScore1 shows this score when it is not null, and otherwise shows
			// EvaluationScore1. DisplayScore2 has no such override and always shows
			// EvaluationScore2.
			set { SetValue(value); }
		}
		/// <summary>
		/// 表示する評価値Aスコアを取得します。
		/// </summary>
		[DependOnProperty("EvaluationScore1")]
		[DependOnProperty("VariationScore1")]
		public Score DisplayScore1 { get { return VariationScore1 ?? EvaluationScore1; } }
		/// <summary>
		/// 表示する評価値Bスコアを取得します。
		/// </summary>
		[DependOnProperty("EvaluationScore2")]
		public Score DisplayScore2 { get { return EvaluationScore2; } }

		/// <summary>
		/// 思考エンジン評価値を使用するか設定します。
		/// </summary>
		[DependOnProperty(typeof(SettingsBase), "AS_IsUseEvaluation")]
		public bool IsUseEvaluation
		{
			// A settings switch that both IsVisibleEvaluationElement properties require, whatever
			// each element's own flag says.
			get { return settings.AS_IsUseEvaluation; }
			set { settings.AS_IsUseEvaluation = value; }
		}
		/// <summary>
		/// 評価値Aエレメントの表示状態を取得または設定します。
		/// </summary>
		public bool IsUseEvaluationElement1
		{
			get { return GetValue<bool>(); }
			set { SetValue(value); }
		}
		/// <summary>
		/// 評価値Aエレメントの表示状態です。
		/// </summary>
		[DependOnProperty("IsUseEvaluation")]
		[DependOnProperty("IsUseEvaluationElement1")]
		public bool IsVisibleEvaluationElement1
		{
			// Element A is shown only when the settings switch and its own flag are both true.
			get { return IsUseEvaluation && IsUseEvaluationElement1; }
		}
		/// <summary>
		/// 評価値Bエレメントの表示状態を取得または設定します。
		/// </summary>
		public bool IsUseEvaluationElement2
		{
			get { return GetValue<bool>(); }
			set { SetValue(value); }
		}
		/// <summary>
		/// 評価値Bエレメントの表示状態です。
		/// </summary>
		[DependOnProperty("IsUseEvaluation")]
		[DependOnProperty("IsUseEvaluationElement2")]
		public bool IsVisibleEvaluationElement2
		{
			// Same rule for element B, whose own flag is not set in the constructor.
			get { return IsUseEvaluation && IsUseEvaluationElement2; }
		}
		/// <summary>
		/// 評価値Aの値表示状態を取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(SettingsBase), "AS_IsShowEvaluationValue1")]
		public bool IsShowEvaluationValue1
		{
			// Bound to the element's IsVisibleValue; stored in the settings per element index.
			get { return settings.AS_IsShowEvaluationValue1; }
			set { settings.AS_IsShowEvaluationValue1 = value; }
		}
		/// <summary>
		/// 評価値Aの値が全角表示であるか取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(SettingsBase), "AS_IsValueFullWidth1")]
		public bool IsValueFullWidth1
		{
			get { return settings.AS_IsValueFullWidth1; }
			set { settings.AS_IsValueFullWidth1 = value; }
		}
		/// <summary>
		/// 評価値Bの値が全角表示であるか取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(SettingsBase), "AS_IsValueFullWidth2")]
		public bool IsValueFullWidth2
		{
			get { return settings.AS_IsValueFullWidth2; }
			set { settings.AS_IsValueFullWidth2 = value; }
		}
		/// <summary>
		/// 評価値Aの画像セットのタイトルを取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(SettingsBase), "AS_EvaluationImageSetTitle1")]
		public string EvaluationImageSetTitle1
		{
			// Bound two ways to the element's ImageSetTitle and stored in the settings.
			get { return settings.AS_EvaluationImageSetTitle1; }
			set { settings.AS_EvaluationImageSetTitle1 = value; }
		}
		/// <summary>
		/// 評価値Bの値表示状態を取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(SettingsBase), "AS_IsShowEvaluationValue2")]
		public bool IsShowEvaluationValue2
		{
			get { return settings.AS_IsShowEvaluationValue2; }
			set { settings.AS_IsShowEvaluationValue2 = value; }
		}
		/// <summary>
		/// 評価値Bの画像セットのタイトルを取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(SettingsBase), "AS_EvaluationImageSetTitle2")]
		public string EvaluationImageSetTitle2
		{
			get { return settings.AS_EvaluationImageSetTitle2; }
			set { settings.AS_EvaluationImageSetTitle2 = value; }
		}


		/// <summary>
		/// 先手の思考時間を取得または設定します。
		/// </summary>
		public TimeSpan BlackThinkTime
		{
			// Bound to the element's BlackTime. SetTime updates it together with the total time.
			get { return GetValue<TimeSpan>(); }
			set { SetValue(value); }
		}
		/// <summary>
		/// 後手の思考時間を取得または設定します。
		/// </summary>
		public TimeSpan WhiteThinkTime
		{
			get { return GetValue<TimeSpan>(); }
			set { SetValue(value); }
		}
		/// <summary>
		/// 先手の対局全体での総時間を取得または設定します。
		/// </summary>
		public TimeSpan BlackTotalTime
		{
			get { return GetValue<TimeSpan>(); }
			set { SetValue(value); }
		}
		/// <summary>
		/// 後手の対局全体での総時間を取得または設定します。
		/// </summary>
		public TimeSpan WhiteTotalTime
		{
			get { return GetValue<TimeSpan>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// 思考時間と、適応可能なら全体での総時間を陣営に設定します。
		/// </summary>
		public void SetTime(BWType turn, TimeSpan thinkTime, TimeSpan? totalTime = null)
		{
			// None is rejected. Black updates the black clock, and every other side updates the
			// white clock.
			if (turn == BWType.None) { throw new ArgumentException("turn"); }

			// Both assignments happen inside one LazyLock scope, which is disposed when the using
			// block ends.
			using (LazyLock())
			{
				if (turn == BWType.Black)
				{
					BlackThinkTime = thinkTime;
					// The think time is always replaced. The total is replaced only when one is
					// passed, so null keeps the previous total.
					if (totalTime.HasValue) { BlackTotalTime = totalTime.Value; }
				}
				else
				{
					WhiteThinkTime = thinkTime;
					if (totalTime.HasValue) { WhiteTotalTime = totalTime.Value; }
				}
			}
		}


		/// <summary>
		/// 駒移動矢印を表示できるモードであるか取得または設定します。
		/// </summary>
		public bool CanArrowVisibleMode
		{
			// Set by the caller for the current mode and kept in this object. IsArrowVisible
			// requires both this and the settings switch IsUseArrowVisible.
			get { return GetValue<bool>(); }
			set { SetValue(value); }
		}
		/// <summary>
		/// 駒移動矢印の表示状態を取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(SettingsBase), "AS_IsUseArrowVisible")]
		public bool IsUseArrowVisible
		{
			get { return settings.AS_IsUseArrowVisible; }
			set { settings.AS_IsUseArrowVisible = value; }
		}
		/// <summary>
		/// 駒移動矢印の表示状態です。
		/// </summary>
		[DependOnProperty("CanArrowVisibleMode")]
		[DependOnProperty("IsUseArrowVisible")]
		public bool IsArrowVisible { get { return CanArrowVisibleMode && IsUseArrowVisible; } }

		/// <summary>
		/// 駒移動矢印のリストを取得または設定します。
		/// </summary>
		public List<MoveArrowInfo> MoveArrowList
		{
			// Bound OneWay to the element, so only assigning a new list here updates the arrows.
			get { return GetValue<List<MoveArrowInfo>>(); }
			set { SetValue(value); }
		}
	}
}
