/*
 * Wraps a native blink controller from live2d_opengl_c.dll through P/Invoke, so the managed object
 * keeps no blink state of its own. Every instance member passes the wrapper's NativePtr as the
 * first argument of a cdecl C function. A native instance comes from one of three places: the
 * parameterless constructor creates a fresh one, the copy constructor copies another wrapper's
 * native object, and __CreateInstance or the IntPtr constructor adopts a pointer that already
 * exists. Interval, Param and the eye-motion timings can only be written from here. CalcNextBlink
 * is the only member that returns a value, and nothing in this class reads or writes EYE_STATE.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// まばたき制御用モジュール
    /// </summary>
    public class EyeBlinkMotion : LDObject
    {
        #region C methods
        /// <summary>
        /// まばたきの間隔タイマー（msec）を設定する
        /// </summary>
        /// <param name="value"> まばたきの間隔タイマー（msec） </param>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CEyeBlinkMotion_setInterval", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CEyeBlinkMotion_setInterval_(
            /* self */   IntPtr self,
        /* value */ Int32 value);
        /// <summary>
        /// まばたきさせるモデルを設定する
        /// </summary>
        /// <param name="value"> まばたきさせるモデル </param>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CEyeBlinkMotion_setParam", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CEyeBlinkMotion_setParam_(
            /* self */   IntPtr self,
        /* value */ IntPtr value);

        //--------- コンストラクタ ----------
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CEyeBlinkMotion_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CEyeBlinkMotion_new0_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CEyeBlinkMotion_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CEyeBlinkMotion_delete_(
            /* self */ IntPtr self);

        /// <summary> インターバルの計算 </summary>
        /// <returns> 次のまばたきを行うまでの時間[ms] </returns>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CEyeBlinkMotion_calcNextBlink", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int64 CEyeBlinkMotion_calcNextBlink_(
            /* self */ IntPtr self);

        /// <summary>
        /// 目の動作時間を設定する
        /// </summary>
        /// <param name="closingMotionMsec"> 目を閉じるまでの時間[ms] </param>
        /// <param name="closedMotionMsec">  目を閉じたままでいる時間[ms] </param>
        /// <param name="openingMotionMsec"> 目を開くまでの時間[ms] </param>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CEyeBlinkMotion_setEyeMotion", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CEyeBlinkMotion_setEyeMotion_(
            /* self */ IntPtr self,
            /* closingMotionMsec */ Int32 closingMotionMsec,
            /* closedMotionMsec */  Int32 closedMotionMsec,
            /* openingMotionMsec */ Int32 openingMotionMsec);
        // Copy Constructor
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CEyeBlinkMotion_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CEyeBlinkMotion_new1_(
         /* arg0 */ IntPtr arg0);
        #endregion
        #region Factory Methods
        /// <summary>
        /// Allocates nothing on the native side; it wraps a pointer the caller already holds,
        /// exactly as the IntPtr constructor does.
        /// </summary>
        public static EyeBlinkMotion __CreateInstance(IntPtr nativePtr)
        {
            return new EyeBlinkMotion(nativePtr);
        }
        #endregion

        #region Constructor and Destructor
        public EyeBlinkMotion(IntPtr nativePtr) : base(nativePtr)
        {
        }

        #endregion
        #region Properties

        /// <summary>
        /// There is no getter, so a caller that needs the interval later must keep its own copy of
        /// the value it sent.
        /// </summary>
        public int Interval
        {
            set
            {
                CEyeBlinkMotion_setInterval_(NativePtr, value);
            }
        }

        public ALive2DModel Param
        {
            set
            {
                // A null model is sent to the native setter as IntPtr.Zero instead of raising an
                // exception in managed code.
                var result = (value == null) ? IntPtr.Zero : value.NativePtr;
                CEyeBlinkMotion_setParam_(NativePtr, result);
            }
        }
        #endregion
        #region Methods
        private static IntPtr __CreateNativePtr0()
        {

            // Called from the base-constructor argument list, so the native object exists before
            // LDObject receives its pointer.
            var result = CEyeBlinkMotion_new0_();
            return result;
        }
        public EyeBlinkMotion() : base(__CreateNativePtr0())
        {
        }

        /// <summary>
        /// The 64-bit result comes straight from the native call and is not stored, so each call
        /// asks the native side again.
        /// </summary>
        public Int64 CalcNextBlink()
        {

            var result = CEyeBlinkMotion_calcNextBlink_(NativePtr);
            return result;
        }

        public void SetEyeMotion(
        int closingMotionMsec,
        int closedMotionMsec,
        int openingMotionMsec)
        {
            // The three durations are passed positionally in the order closing, closed, opening,
            // so swapping arguments silently changes the animation timing.
            CEyeBlinkMotion_setEyeMotion_(NativePtr, closingMotionMsec, closedMotionMsec, openingMotionMsec);
        }
        private static IntPtr __CreateNativePtr1(EyeBlinkMotion arg0)
        {
            // A null source is passed to the native copy function as IntPtr.Zero rather than
            // rejected here.
            var result = CEyeBlinkMotion_new1_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
            return result;
        }

        /// <summary>
        /// The new wrapper receives the pointer returned by the native copy function, not arg0's
        /// own pointer.
        /// </summary>
        public EyeBlinkMotion(EyeBlinkMotion arg0) : base(__CreateNativePtr1(arg0))
        {
        }

        #endregion

        #region Enums
        /// <summary>
        /// 目の状態
        /// </summary>
        public enum EYE_STATE
        {
            /// <summary>
            /// 初期状態
            /// </summary>
            STATE_FIRST = 0,
            /// <summary>
            /// まばたきしていない状態
            /// </summary>
            STATE_INTERVAL = 1,
            /// <summary>
            /// まぶたが閉じていく途中の状態
            /// </summary>
            STATE_CLOSING = 2,
            /// <summary>
            /// まぶたが閉じている状態
            /// </summary>
            STATE_CLOSED = 3,
            /// <summary>
            /// まぶたが開いていく途中の状態
            /// </summary>
            STATE_OPENING = 4

        }

        #endregion
    }
}
