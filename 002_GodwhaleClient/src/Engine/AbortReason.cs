namespace GodwhaleClient.Engine
{
	/// <summary>
	/// Why an engine session ended; Disposed covers the engine being torn down while a callback was
	/// still awaited.
	/// </summary>
	public enum AbortReason
	{
		/// <summary>
		/// 終了ボタンが押されました。
		/// </summary>
		Aborted,

		/// <summary>
		/// エラーが発生しました。
		/// </summary>
		Error,

		/// <summary>
		/// <see cref="WhaleLibrary.FatalException"/>により終了させられました。
		/// </summary>
		FatalError,

		/// <summary>
		/// エンジンからのコールバック処理を待機中に、エンジンが破棄されました。
		/// </summary>
		Disposed,
	}
}
