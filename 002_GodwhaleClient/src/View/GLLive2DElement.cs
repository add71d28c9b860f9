// The element of "live2d" evaluation image sets: a Live2D model moved by the evaluation value.
using System;
using System.IO;
using System.Linq;
using CyvaLor;
using Ragnarok;
using Ragnarok.Extra.Effect;
using Ragnarok.Forms.Shogi.View;

namespace GodwhaleClient.View
{
	/// <summary>
	/// "live2d" 型の評価値画像セットのモデルを表示します。
	/// </summary>
	/// <remarks>
	/// セットの info.txt: model=モデルファイル, textures=テクスチャファイル (カンマ区切り),
	/// param=評価値で動かすパラメータ (既定 PARAM_ANGLE_X), scale=評価値が最大の時の値 (既定 30)。
	/// </remarks>
	public sealed class GLLive2DElement : GLElement
	{
		/// <summary>
		/// Static, so it is shared by every instance: Live2D.Init runs only in the first element
		/// constructed, and later elements skip it.
		/// </summary>
		private static bool isLive2DInitialized;
		private readonly GLEvaluationElement parent;
		private readonly float scale;

		public GLLive2DElement(ImageSetInfo imageSet, GLEvaluationElement parent)
		{
			this.parent = parent;
			ParamId = imageSet.Get("param") ?? "PARAM_ANGLE_X";
			float s;
			// TryParse fails when the "scale" entry is missing (null) or not a number, and then 30
			// is used.
			this.scale = float.TryParse(imageSet.Get("scale"), out s) ? s : 30f;

			if (!isLive2DInitialized)
			{
				Live2D.Init(null);
				isLive2DInitialized = true;
			}

			var modelPath = Path.Combine(imageSet.DirectoryPath, imageSet.Get("model") ?? "model.moc");
			using (var path = new LDString(modelPath, null))
			{
				var model = Live2DModelWinGL.LoadModel(path);
				// A failed load shows up as a zero native pointer. Returning here leaves Model
				// null, so the textures are not set, and Text and OnEnterFrame do nothing.
				if (model.NativePtr == IntPtr.Zero)
				{
					Log.Error("{0}: Live2Dモデルの読み込みに失敗しました。", modelPath);
					return;
				}
				Model = model;
			}

			// 描画はOpenGLを持たないので、i番目のテクスチャには番号 i+1 を渡します。
			var textures = (imageSet.Get("textures") ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			// Each name is trimmed and paired with its index. For "a.png, b.png", a.png becomes
			// texture 0 with number 1 and b.png becomes texture 1 with number 2. A missing file is
			// only logged, and its texture number is still set.
			foreach (var texture in textures.Select((name, i) => new { Path = Path.Combine(imageSet.DirectoryPath, name.Trim()), No = i }))
			{
				if (!File.Exists(texture.Path))
					Log.Error("{0}: テクスチャがありません。", texture.Path);
				Model.SetTexture(texture.No, (uint)texture.No + 1);
			}
		}

		/// <summary>読み込んだモデル。読み込めなかった時は null です。</summary>
		public Live2DModelWinGL Model { get; private set; }

		/// <summary>評価値で動かすパラメータのIDです。</summary>
		public string ParamId { get; private set; }

		public override string Text
		{
			get { return Model != null ? string.Format("Live2D {0} {1:F1}", ParamId, Model.GetParamFloat(ParamId)) : null; }
		}

		protected override void OnEnterFrame(EnterFrameEventArgs e)
		{
			base.OnEnterFrame(e);
			if (Model == null)
				return;

			// The parameter value is scale × current / max. With scale 30, CurrentValue 500 and
			// MaxValue 1000 this gives 15. Math.Max keeps the divisor at least 1 when MaxValue is
			// 0 or negative.
			Model.SetParamFloat(ParamId, this.scale * this.parent.CurrentValue / Math.Max(1, this.parent.MaxValue), 1f);
			Model.Update();
			Model.Draw();
		}

		protected override void OnTerminated()
		{
			base.OnTerminated();
			// Clearing Model after disposing means any later frame or Text read sees no model.
			Model?.Dispose();
			Model = null;
		}
	}
}
