/*
 * Wraps a native motion queue manager that starts motions, applies them to a model, and reports on
 * and stops their progress. Each method forwards to a Cdecl export in live2d_opengl_c.dll with the
 * inherited NativePtr as self. Managed AMotion and ALive2DModel arguments are reduced to their
 * pointers, and a null argument becomes IntPtr.Zero. StartMotion returns an int straight from the
 * native side, while IsFinished(int) and GetMotionQueueEnt(int) each take an int entry number. A
 * manager can wrap an existing pointer, be allocated through the parameterless constructor, or be
 * built from another manager through the one-argument constructor.
 */
using System;
using LD = CyvaLor;
using System.Runtime.InteropServices;
using System.Security;


namespace CyvaLor
{    
    public class MotionQueueManager: LDObject
    {
        //•宣言部•// 
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueManager_setMotionDebugMode", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMotionQueueManager_setMotionDebugMode_(IntPtr self, bool value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueManager_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMotionQueueManager_new0_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueManager_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMotionQueueManager_delete_(IntPtr self);
        /// <summary>
        /// autoDelete has no MarshalAs attribute, so it crosses as the default four-byte BOOL, the
        /// same as the other bool parameters and returns in this class.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueManager_startMotion", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CMotionQueueManager_startMotion_(IntPtr self, IntPtr motion, bool autoDelete);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueManager_updateParam", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CMotionQueueManager_updateParam_(IntPtr self, IntPtr model);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueManager_isFinished0", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CMotionQueueManager_isFinished0_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueManager_isFinished1", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CMotionQueueManager_isFinished1_(IntPtr self, int motionQueueEntNo);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueManager_stopAllMotions", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMotionQueueManager_stopAllMotions_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueManager_getMotionQueueEnt", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMotionQueueManager_getMotionQueueEnt_(IntPtr self, int entNo);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueManager_DUMP", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMotionQueueManager_DUMP_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionQueueManager_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMotionQueueManager_new1_(IntPtr arg0);

        //•実体部•//
        public static MotionQueueManager __CreateInstance(IntPtr nativePtr)
        {
            return new MotionQueueManager(nativePtr);
        }

        /// <summary>
        /// The allocating constructors below pass the pointer they obtain through here, and
        /// __CreateInstance does the same with a pointer it is given.
        /// </summary>
        public MotionQueueManager(IntPtr nativePtr) : base(nativePtr) {}

        /**
         * @brief  モーションデバッグモード指定
         *
         * @param[in]  v モーションデバッグモード
         */
        public bool MotionDebugMode
        {
            set
            {
                // Write-only: the debug mode cannot be read back through this wrapper.
                bool __value;
                __value = value;
                CMotionQueueManager_setMotionDebugMode_(this.NativePtr, __value);
            }
        }
        private static IntPtr __CreateNativePtr0()
        {
            return CMotionQueueManager_new0_();
        }
        public MotionQueueManager() : this(LD.MotionQueueManager.__CreateNativePtr0())
        {
        }
        /**
         * @brief   モーションを開始する
         *
         * @param[in]   motion      AMotion    モーションへのポインタ
         * @param[in]   autoDelete  自動的に削除するならtrue
         * @return      モーションを管理しているキューのバレルNo
         * @retval      -1は再生に失敗したことを意味する
         * 再生が終了したら、motionは破棄される
         */
        public int StartMotion(AMotion motion, bool autoDelete)
        {
            IntPtr __cs_arg_motion;
            bool __cs_arg_autoDelete;
            // A null motion becomes IntPtr.Zero and is still sent. The native result, including
            // -1, is returned with no check here.
            __cs_arg_motion = null != motion ? motion.NativePtr : IntPtr.Zero;
            __cs_arg_autoDelete = autoDelete;
            return CMotionQueueManager_startMotion_(this.NativePtr, __cs_arg_motion, __cs_arg_autoDelete);
        }
        /**
         * @brief  モーションを更新して、モデルにパラメータ値を反映する
         *
         * @param[in]   model      Live2Dモデル
         * @return      true     更新されている
         * @return      false    更新されていない
         */
        public bool UpdateParam(ALive2DModel model)
        {
            IntPtr __cs_arg_model;
            // A null model becomes IntPtr.Zero. The wrapper keeps no state between calls, so each
            // update is exactly one native call whose bool result is returned as is.
            __cs_arg_model = null != model ? model.NativePtr : IntPtr.Zero;
            return CMotionQueueManager_updateParam_(this.NativePtr, __cs_arg_model);
        }
        /**
         * @brief  全てのモーションの終了を確認する
         *
         * @return true     全て終了している
         * @return false    まだ終了していない
         */
        public bool IsFinished()
        {
            return CMotionQueueManager_isFinished0_(this.NativePtr);
        }
        /// <summary>
        /// This overload uses the isFinished1 export with an entry number, while the parameterless
        /// IsFinished uses isFinished0.
        /// </summary>
        public bool IsFinished(int motionQueueEntNo)
        {
            int __cs_arg_motionQueueEntNo;
            __cs_arg_motionQueueEntNo = motionQueueEntNo;
            return CMotionQueueManager_isFinished1_(this.NativePtr, __cs_arg_motionQueueEntNo);
        }
        /**
         * @brief  全てのモーションを停止する。
         */
        public void StopAllMotions()
        {
            CMotionQueueManager_stopAllMotions_(this.NativePtr);
        }
        public MotionQueueEnt GetMotionQueueEnt(int entNo)
        {
            int __cs_arg_entNo;
            __cs_arg_entNo = entNo;
            // Builds a new MotionQueueEnt around the returned pointer without testing it for
            // IntPtr.Zero, so a zero pointer still gives a wrapper. Repeated calls give separate
            // wrappers even when the same pointer comes back.
            MotionQueueEnt __cs_result = CyvaLor.MotionQueueEnt.__CreateInstance(CMotionQueueManager_getMotionQueueEnt_(this.NativePtr, __cs_arg_entNo));
            return __cs_result;
        }
        public void DUMP()
        {
            // Returns nothing to managed code, so any dump output is produced on the native side.
            CMotionQueueManager_DUMP_(this.NativePtr);
        }
        private static IntPtr __CreateNativePtr1(MotionQueueManager arg0)
        {
            IntPtr __cs_arg_arg0;
            // A null source manager is not rejected: it becomes IntPtr.Zero and is passed to new1.
            __cs_arg_arg0 = null != arg0 ? arg0.NativePtr : IntPtr.Zero;
            return CMotionQueueManager_new1_(__cs_arg_arg0);
        }
        public MotionQueueManager(MotionQueueManager arg0) : this(LD.MotionQueueManager.__CreateNativePtr1(arg0))
        {
        }
    }
}
