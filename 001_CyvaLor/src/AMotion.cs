/*
 * Wraps a native motion object and exposes its fade-in, fade-out, weight, duration and offset
 * values as properties. It also passes parameter updates and reinitialisation through to the
 * native side. Every member calls a Cdecl export in live2d_opengl_c.dll and sends the NativePtr
 * inherited from LDObject as the first argument, so the managed object holds no state beyond that
 * pointer. Managed arguments become their native pointers before the call, and a null argument
 * becomes IntPtr.Zero. Both ways of getting an instance wrap an existing native pointer rather
 * than creating one.
 */
using System;
using LD = CyvaLor;
using System.Runtime.InteropServices;
using System.Security;


namespace CyvaLor
{    
    public class AMotion: LDObject
    {
        //•宣言部•// 
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAMotion_getFadeOut", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CAMotion_getFadeOut_(IntPtr self);
        /// <summary>
        /// Each extern names its export through EntryPoint, so the trailing underscore in the C#
        /// names never reaches the native side.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAMotion_setFadeOut", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CAMotion_setFadeOut_(IntPtr self, int value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAMotion_getFadeIn", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CAMotion_getFadeIn_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAMotion_setFadeIn", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CAMotion_setFadeIn_(IntPtr self, int value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAMotion_getWeight", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CAMotion_getWeight_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAMotion_setWeight", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CAMotion_setWeight_(IntPtr self, float value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAMotion_getDurationMSec", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CAMotion_getDurationMSec_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAMotion_getLoopDurationMSec", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CAMotion_getLoopDurationMSec_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAMotion_setOffsetMSec", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CAMotion_setOffsetMSec_(IntPtr self, int value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAMotion_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CAMotion_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAMotion_updateParam", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CAMotion_updateParam_(IntPtr self, IntPtr model, IntPtr motionQueueEnt);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAMotion_reinit", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CAMotion_reinit_(IntPtr self);

        //•実体部•//
        public static AMotion __CreateInstance(IntPtr nativePtr)
        {
            // Builds a new managed wrapper around the given pointer without allocating a native
            // motion, and does not test the pointer for IntPtr.Zero.
            return new AMotion(nativePtr);
        }

        /// <summary>
        /// Hands the pointer to LDObject, and every member below sends it as the native self
        /// argument.
        /// </summary>
        public AMotion(IntPtr nativePtr) : base(nativePtr) {}

        public int FadeOut
        {
            get
            {
                return CAMotion_getFadeOut_(this.NativePtr);
            }
            set
            {
                // The local copy changes nothing: the integer reaches the native setter unchanged,
                // with no range check on the managed side.
                int __value;
                __value = value;
                CAMotion_setFadeOut_(this.NativePtr, __value);
            }
        }
        public int FadeIn
        {
            get
            {
                return CAMotion_getFadeIn_(this.NativePtr);
            }
            set
            {
                int __value;
                __value = value;
                CAMotion_setFadeIn_(this.NativePtr, __value);
            }
        }
        /**
         * @brief モーションの重み値を取得・設定する
         *
         * @return モーションの重み値[0.0 〜 1.0]
         */
        public float Weight
        {
            get
            {
                return CAMotion_getWeight_(this.NativePtr);
            }
            set
            {
                // Nothing here clamps the value to the 0.0–1.0 range named in the doc comment, so
                // any float that is assigned is passed through, for example 1.5 stays 1.5.
                float __value;
                __value = value;
                CAMotion_setWeight_(this.NativePtr, __value);
            }
        }
        /// <summary>
        /// Virtual, so a subclass can replace it. The base getter asks the native motion on every
        /// read and never caches the result.
        /// </summary>
        public virtual int DurationMSec
        {
            get
            {
                return CAMotion_getDurationMSec_(this.NativePtr);
            }
        }
        /**
         * @brief モーションのループ時の長さを取得する
         *
         * @return モーションのループ時の長さ[ミリ秒]
         */
        public virtual int LoopDurationMSec
        {
            get
            {
                return CAMotion_getLoopDurationMSec_(this.NativePtr);
            }
        }
        /**
         * @brief オフセット時間の設定
         *
         * @param[in]　offset　モーションを開始するまでの時間[ミリ秒]
         */
        public int OffsetMSec
        {
            // This property is write-only, so the offset cannot be read back through this wrapper.
            set
            {
                int __value;
                __value = value;
                CAMotion_setOffsetMSec_(this.NativePtr, __value);
            }
        }
        /**
         * @brief モデルのパラメータ値を更新する
         *
         * 前回のモデルのパラメータ値からの差分を取得し、適用する
         *
         * @param[in] model                 対象のモデル
         * @param[in] motionQueueEntNo      モーション管理用のMotionQueueEntへのポインタ
         */
        public void UpdateParam(ALive2DModel model, MotionQueueEnt motionQueueEnt)
        {
            IntPtr __cs_arg_model;
            IntPtr __cs_arg_motionQueueEnt;
            // A null model or null queue entry becomes IntPtr.Zero instead of throwing, and the
            // native update decides what a zero pointer means.
            __cs_arg_model = null != model ? model.NativePtr : IntPtr.Zero;
            __cs_arg_motionQueueEnt = null != motionQueueEnt ? motionQueueEnt.NativePtr : IntPtr.Zero;
            CAMotion_updateParam_(this.NativePtr, __cs_arg_model, __cs_arg_motionQueueEnt);
        }
        public void Reinit()
        {
            // Sends only the motion's own pointer and passes no other arguments.
            CAMotion_reinit_(this.NativePtr);
        }
    }
}
