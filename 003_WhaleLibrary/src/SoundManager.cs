// Picks the move and countdown sounds and hands them to the sound player.
using System;
using System.IO;
using Ragnarok.Forms.Sound;
using Ragnarok.Shogi;
using Ragnarok.Sound;
using WhaleLibrary.Usi;

namespace WhaleLibrary
{
    /// <summary>
    /// 駒音と秒読みの音声を選んで再生します。音声ファイルは Data/Sound/ にあります。
    /// </summary>
    public sealed class SoundManager
    {
        /// <summary>
        /// Guards countdown and countdownSeconds, so the check, the stop and the replacement of the
        /// spoken countdown in PlayCountdownSE and ClearCountdownSE happen as one step.
        /// </summary>
        readonly object syncRoot = new object();
        readonly SoundPlayer player = new SoundPlayer();
        SoundObject countdown;
        /// <summary>
        /// -1 means nothing has been spoken yet; it can never match an accepted leaveTimeS, because
        /// those are 1 to 10, 20 or 30.
        /// </summary>
        int countdownSeconds = -1;

        static string GetPath(string name)
        {
            // Uses DataDir when it is set and the application base directory otherwise; for
            // example, the name "koma_oto" becomes <dir>/Sound/koma_oto.wav.
            var dir = LibGlobal.DataDir != null ? LibGlobal.DataDir.LocalPath : AppDomain.CurrentDomain.BaseDirectory;
            return Path.Combine(dir, "Sound", name + ".wav");
        }

        /// <summary>
        /// 指し手の種類(駒打ち、成り、それ以外)の駒音を鳴らします。
        /// </summary>
        public void PlayMoveSE(LiteralMove move)
        {
            if (move == null || move.IsSpecialMove)
                return;

            // Drop is tested before promotion, so a move with both flags set would play
            // "koma_utsu".
            var name = move.IsDrop ? "koma_utsu" : move.IsPromote ? "koma_naru" : "koma_oto";
            player.PlaySE(GetPath(name));
        }

        /// <summary>
        /// 残り時間を読み上げます。30秒、20秒と10秒以下の各秒を一度ずつ読み上げます。
        /// </summary>
        public void PlayCountdownSE(BWType turn, UsiEngineType engineType, int leaveTimeS, bool isNextByoyomi)
        {
            // Only 1 to 10, 20 and 30 get through; for example, 15, 0 or -1 return without any
            // sound.
            if (leaveTimeS <= 0 || (leaveTimeS > 10 && leaveTimeS != 20 && leaveTimeS != 30))
                return;

            lock (syncRoot)
            {
                // A second that is reported again, such as a repeated tick at 10, is ignored, so
                // each second is spoken once until ClearCountdownSE resets the value.
                if (leaveTimeS == countdownSeconds)
                    return;
                countdownSeconds = leaveTimeS;
                // Stops the voice that is still playing, so two readings do not overlap.
                if (countdown != null)
                    countdown.Stop();
                // For example, isNextByoyomi true with 5 plays byoyomi_5.wav, and false with 30
                // plays leave_30.wav.
                countdown = player.PlaySE(GetPath((isNextByoyomi ? "byoyomi_" : "leave_") + leaveTimeS));
            }
        }

        /// <summary>
        /// 読み上げ中の秒読みを止め、次の読み上げに備えます。
        /// </summary>
        public void ClearCountdownSE()
        {
            lock (syncRoot)
            {
                if (countdown != null)
                    countdown.Stop();
                countdown = null;
                // Going back to -1 lets the same second be spoken again in the next countdown.
                countdownSeconds = -1;
            }
        }
    }
}
