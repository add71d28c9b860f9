/*
 * Wraps a native motion queue entry, which holds start, fade-in and end times, finished and
 * available flags, and a state time and weight. Its getters, setters and methods forward to Cdecl
 * exports in live2d_opengl_c.dll, with the inherited NativePtr as self, so all of this state lives
 * on the native side. Times are 64-bit long milliseconds, unlike the int durations on AMotion. An
 * entry can wrap an existing pointer, be allocated through the parameterless constructor, or be
 * built from another entry through the one-argument constructor. SetState passes a time and a
 * weight in one call, while StateTime and StateWeight each read one value through a separate
 * export.
 */
using System;
using LD = CyvaLor;
using System.Runtime.InteropServices;
using System.Security;


namespace CyvaLor
{    
    public class MotionQueueEnt: LDObject
    {
        //•宣言部•// 
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_isFinished", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CMotionQueueEnt_isFinished_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_getStartTimeMSec", CallingConvention = CallingConvention.Cdecl)]
        private static extern long CMotionQueueEnt_getStartTimeMSec_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_setStartTimeMSec", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMotionQueueEnt_setStartTimeMSec_(IntPtr self, long value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_getFadeInStartTimeMSec", CallingConvention = CallingConvention.Cdecl)]
        private static extern long CMotionQueueEnt_getFadeInStartTimeMSec_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_setFadeInStartTimeMSec", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMotionQueueEnt_setFadeInStartTimeMSec_(IntPtr self, long value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_getEndTimeMSec", CallingConvention = CallingConvention.Cdecl)]
        private static extern long CMotionQueueEnt_getEndTimeMSec_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_setEndTimeMSec", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMotionQueueEnt_setEndTimeMSec_(IntPtr self, long value);
        /// <summary>
        /// Like isFinished above, this bool return has no MarshalAs attribute, so P/Invoke uses its
        /// default four-byte Win32 BOOL conversion and the export has to match that width.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_isAvailable", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CMotionQueueEnt_isAvailable_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_getState_time", CallingConvention = CallingConvention.Cdecl)]
        private static extern long CMotionQueueEnt_getState_time_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_getState_weight", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CMotionQueueEnt_getState_weight_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_setFinished", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMotionQueueEnt_setFinished_(IntPtr self, bool value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_setAvailable", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMotionQueueEnt_setAvailable_(IntPtr self, bool value);
        /// <summary>
        /// Returns the pointer that the parameterless constructor wraps. It takes no arguments.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMotionQueueEnt_new0_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMotionQueueEnt_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_startFadeout", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMotionQueueEnt_startFadeout_(IntPtr self, long fadeOutMsec);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_setState", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMotionQueueEnt_setState_(IntPtr self, long time, float weight);
        /// <summary>
        /// Receives another entry's pointer, or IntPtr.Zero, and returns the pointer that the
        /// one-argument constructor wraps.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueEnt_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMotionQueueEnt_new1_(IntPtr arg0);

        //•実体部•//
        public static MotionQueueEnt __CreateInstance(IntPtr nativePtr)
        {
            // Makes a new managed wrapper on every call, so two calls with the same pointer give
            // two separate objects over one native entry.
            return new MotionQueueEnt(nativePtr);
        }

        public MotionQueueEnt(IntPtr nativePtr) : base(nativePtr) {}

        /**
         * @brief  終了しているかどうかを確認する
         *
         * @return true     終了している
         * @return false    終了していない
         */
        public bool IsFinished
        {
            // Reading and writing the finished flag are split: this getter only reads it, and the
            // write-only Finished property below sets it.
            get
            {
                return CMotionQueueEnt_isFinished_(this.NativePtr);
            }
        }
        /**
         * @brief  モーション再生開始時刻を設定する
         *
         * @param[in]  time     モーション再生開始時刻セットする値[ミリ秒]
         */
        public long StartTimeMSec
        {
            get
            {
                return CMotionQueueEnt_getStartTimeMSec_(this.NativePtr);
            }
            // For example, setting 1500 sends 1500L to setStartTimeMSec. A later get calls
            // getStartTimeMSec and returns whatever the native entry holds at that moment.
            set
            {
                long __value;
                __value = value;
                CMotionQueueEnt_setStartTimeMSec_(this.NativePtr, __value);
            }
        }
        /**
         * @brief  フェードイン開始時刻を取得する
         *
         * @return フェードイン開始時刻[ミリ秒]
         */
        public long FadeInStartTimeMSec
        {
            get
            {
                return CMotionQueueEnt_getFadeInStartTimeMSec_(this.NativePtr);
            }
            set
            {
                long __value;
                __value = value;
                CMotionQueueEnt_setFadeInStartTimeMSec_(this.NativePtr, __value);
            }
        }
        /**
         * @brief  モーションの終了時刻を取得する
         * （モーション&フェードアウトが終了する時刻）
         *
         * @return モーションの終了時刻[ミリ秒]
         */
        public long EndTimeMSec
        {
            get
            {
                return CMotionQueueEnt_getEndTimeMSec_(this.NativePtr);
            }
            set
            {
                // The end time is written as given, with no check against StartTimeMSec, so an end
                // earlier than the start still reaches the native entry.
                long __value;
                __value = value;
                CMotionQueueEnt_setEndTimeMSec_(this.NativePtr, __value);
            }
        }
        /**
         * @brief  有効かどうかを確認する
         *
         * @return true     有効である
         * @return false    無効である
         */
        public bool IsAvailable
        {
            // Read-only. The flag is written only through the Available property further down.
            get
            {
                return CMotionQueueEnt_isAvailable_(this.NativePtr);
            }
        }
        /**
         * @brief  モーション等の状態を取得する
         *
         * @return モーション等の状態
         */
        public long StateTime
        {
            get
            {
                // The getter reads one value through its own export, and StateWeight reads the
                // weight through a second export.
                return CMotionQueueEnt_getState_time_(this.NativePtr);
            }
        }
        public float StateWeight
        {
            get
            {
                return CMotionQueueEnt_getState_weight_(this.NativePtr);
            }
        }
        /**
         * @brief  モーション等の終了状態を設定する
         *
         * @param[in]  finished     モーション等の終了状態
         */
        public bool Finished
        {
            // Write-only; the current value can be read back only through IsFinished.
            set
            {
                bool __value;
                __value = value;
                CMotionQueueEnt_setFinished_(this.NativePtr, __value);
            }
        }
        /**
         * @brief  有効設定
         *
         * @param[in]  v    [true:有効|false:無効]
         *
         */
        public bool Available
        {
            // Write-only; the current value can be read back only through IsAvailable.
            set
            {
                bool __value;
                __value = value;
                CMotionQueueEnt_setAvailable_(this.NativePtr, __value);
            }
        }
        /// <summary>
        /// A static helper is used because it can run inside the this(...) initializer below,
        /// before any instance exists to call members on.
        /// </summary>
        private static IntPtr __CreateNativePtr0()
        {
            return CMotionQueueEnt_new0_();
        }
        public MotionQueueEnt() : this(LD.MotionQueueEnt.__CreateNativePtr0())
        {
        }
        /**
         * @brief  フェードアウト開始
         *
         * @param[in]  fadeOutMsec 再生したいフェードアウトの時間[ミリ秒]
         */
        public void StartFadeout(long fadeOutMsec)
        {
            // The fade-out length goes through unchanged as a long in milliseconds, and no zero or
            // negative value is rejected here.
            long __cs_arg_fadeOutMsec;
            __cs_arg_fadeOutMsec = fadeOutMsec;
            CMotionQueueEnt_startFadeout_(this.NativePtr, __cs_arg_fadeOutMsec);
        }
        /**
         * @brief  モーションが再生開始したら一度だけ実行される関数
         * モーション再生開始時刻を設定する
         *
         * @param[in]  time     モーション再生開始時刻セットする値[ミリ秒]
         */
        public void SetState(long time, float weight)
        {
            // Time and weight travel in one native call, so both reach the entry together and
            // never through two separate setter calls.
            long __cs_arg_time;
            float __cs_arg_weight;
            __cs_arg_time = time;
            __cs_arg_weight = weight;
            CMotionQueueEnt_setState_(this.NativePtr, __cs_arg_time, __cs_arg_weight);
        }
        private static IntPtr __CreateNativePtr1(MotionQueueEnt arg0)
        {
            IntPtr __cs_arg_arg0;
            // A null source is not rejected: it becomes IntPtr.Zero and is still passed to new1.
            __cs_arg_arg0 = null != arg0 ? arg0.NativePtr : IntPtr.Zero;
            return CMotionQueueEnt_new1_(__cs_arg_arg0);
        }
        /// <summary>
        /// Wraps whatever pointer new1 returns, not arg0's own pointer.
        /// </summary>
        public MotionQueueEnt(MotionQueueEnt arg0) : this(LD.MotionQueueEnt.__CreateNativePtr1(arg0))
        {
        }
    }
}
