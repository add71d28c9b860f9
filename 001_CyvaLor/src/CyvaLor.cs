/*
 * Wraps objects that live in a native library as thin managed classes. Each class holds only a
 * native pointer inherited from LDObject, and every property access and method call goes to a
 * Cdecl export that takes that pointer as its first argument. Objects are made in one of two ways.
 * A constructor can call a native "new" export through a static helper and pass the returned
 * pointer to the base constructor, or __CreateInstance and the IntPtr constructor can wrap a
 * pointer that already exists. Wrapper arguments become their NativePtr, or IntPtr.Zero when null,
 * and float arrays go to native code as AutoPinner addresses. No values are cached on the managed
 * side, and each physics source and target pair sends its update call to a different export in the
 * derived class.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// A point whose integer X and Y live in native memory. Both coordinates are Int32, while the
    /// coordinates of PhysicsPoint further down are float.
    /// </summary>
    public class LDPoint : LDObject
    {
        /// <summary>
        /// Each import names its native export explicitly and uses Cdecl. The convention must match
        /// how the library was built, because a mismatch corrupts the call stack on 32-bit x86. The
        /// trailing underscore keeps these private externs apart from the public members that call
        /// them.
        /// </summary>
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPoint__getX", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CLDPoint__getX_ (IntPtr self);
        
        /// <summary>
        /// Setters return nothing, so the managed side cannot tell whether a write was accepted.
        /// </summary>
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPoint__setX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDPoint__setX_ (IntPtr self, int value);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPoint__getY", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CLDPoint__getY_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPoint__setY", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDPoint__setY_ (IntPtr self, int value);
        
        /// <summary>
        /// This type has three native constructors. new0 takes no arguments, new2 takes both
        /// coordinates, and new1 takes another point's native pointer.
        /// </summary>
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPoint_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDPoint_new0_ ();
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPoint_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDPoint_new2_ (int x, int y);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPoint_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDPoint_delete_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPoint_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDPoint_new1_ (IntPtr arg0);
        
        /// <summary>
        /// Wraps an existing native pointer and allocates nothing. The result is the same as
        /// calling the IntPtr constructor, and the caller is responsible for where the pointer came
        /// from.
        /// </summary>
        public static LDPoint __CreateInstance (IntPtr nativePtr)
        {
            return new LDPoint (nativePtr);
        }
        
        /// <summary>
        /// Hands nativePtr to LDObject without checking it. A zero pointer is accepted here and
        /// only reaches native code on the first property access.
        /// </summary>
        public LDPoint (IntPtr nativePtr) : base (nativePtr)
        {
        }
        
        /// <summary>
        /// Each get and each set is a separate native call on NativePtr. Reading X twice can give
        /// two different values if native code changes the point in between.
        /// </summary>
        public Int32 X {
            get {
                return CLDPoint__getX_ (NativePtr);
            }
            set {
                CLDPoint__setX_ (NativePtr, value);
            }
        }
        
        public Int32 Y {
            get {
                return CLDPoint__getY_ (NativePtr);
            }
            set {
                CLDPoint__setY_ (NativePtr, value);
            }
        }
        
        /// <summary>
        /// A constructor initializer can only call static members. The native object is therefore
        /// created in this static helper, and its pointer flows into base() before any instance
        /// code runs.
        /// </summary>
        private static IntPtr __CreateNativePtr0 ()
        {
            return CLDPoint_new0_ ();
        }
        
        public LDPoint () : base (__CreateNativePtr0 ())
        {
        }
        
        private static IntPtr __CreateNativePtr2 (Int32 x, Int32 y)
        {
            return CLDPoint_new2_ (x, y);
        }
        
        /// <summary>
        /// Example: new LDPoint(3, 4) calls CLDPoint_new2 with 3 and 4 and wraps the pointer it
        /// returns.
        /// </summary>
        public LDPoint (Int32 x, Int32 y) : base (__CreateNativePtr2 (x, y))
        {
        }
        
        /// <summary>
        /// A null arg0 is not rejected. It becomes IntPtr.Zero and is passed to CLDPoint_new1
        /// unchanged.
        /// </summary>
        private static IntPtr __CreateNativePtr1 (LDPoint arg0)
        {
            return CLDPoint_new1_ (arg0 != null ? arg0.NativePtr : System.IntPtr.Zero);
        }
        
        public LDPoint (LDPoint arg0) : base (__CreateNativePtr1 (arg0))
        {
        }
    }
    
    /// <summary>
    /// A color wrapper with constructors only. It has no accessors, so the managed side cannot read
    /// the color back.
    /// </summary>
    public class LDColor : LDObject
    {
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDColor_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDColor_new0_ ();
        
        /// <summary>
        /// useAlpha has no MarshalAs attribute, so P/Invoke marshals it by the default bool rule as
        /// a 4-byte Win32 BOOL. The native parameter must have that width.
        /// </summary>
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDColor_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDColor_new2_ (int color, bool useAlpha);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDColor_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDColor_delete_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDColor_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDColor_new1_ (IntPtr arg0);
        
        /// <summary>
        /// Wraps an existing pointer without calling any native "new" export.
        /// </summary>
        public static LDColor __CreateInstance (IntPtr nativePtr)
        {
            return new LDColor (nativePtr);
        }
        
        public LDColor (IntPtr nativePtr) : base (nativePtr)
        {
        }
        
        private static IntPtr __CreateNativePtr0 ()
        {
            return CLDColor_new0_ ();
        }
        
        public LDColor () : base (__CreateNativePtr0 ())
        {
        }
        
        private static IntPtr __CreateNativePtr2 (Int32 color, bool useAlpha)
        {
            return CLDColor_new2_ (color, useAlpha);
        }
        
        /// <summary>
        /// color is passed through as a single Int32, and any split into channels is left to native
        /// code.
        /// </summary>
        public LDColor (Int32 color, bool useAlpha) : base (__CreateNativePtr2 (color, useAlpha))
        {
        }
        
        /// <summary>
        /// Same null rule as LDPoint: a null arg0 becomes IntPtr.Zero.
        /// </summary>
        private static IntPtr __CreateNativePtr1 (LDColor arg0)
        {
            return CLDColor_new1_ (arg0 != null ? arg0.NativePtr : System.IntPtr.Zero);
        }
        
        public LDColor (LDColor arg0) : base (__CreateNativePtr1 (arg0))
        {
        }
    }
    
    /// <summary>
    /// A transform made of six floats and held in native memory. Factorize, GetMatrix and Transform
    /// return their results through float arrays supplied by the caller, not through return values.
    /// </summary>
    public class LDAffineTransform : LDObject
    {
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDAffineTransform_setFactor", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDAffineTransform_setFactor_ (IntPtr self, IntPtr value);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDAffineTransform_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDAffineTransform_new0_ ();
        
        /// <summary>
        /// new1 takes m1 to m6 in that order, and the constructor below passes them on unchanged,
        /// so their meaning is set entirely on the native side.
        /// </summary>
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDAffineTransform_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDAffineTransform_new1_ (float m1, float m2, float m3, float m4, float m5, float m6);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDAffineTransform_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDAffineTransform_delete_ (IntPtr self);
        
        /// <summary>
        /// These output exports take a raw pointer to the caller's array and no length, so the
        /// array must be large enough for whatever the export writes.
        /// </summary>
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDAffineTransform_factorize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDAffineTransform_factorize_ (IntPtr self, IntPtr ret);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDAffineTransform_getMatrix", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDAffineTransform_getMatrix_ (IntPtr self, IntPtr ret);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDAffineTransform_interpolate", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDAffineTransform_interpolate_ (IntPtr aa1, IntPtr aa2, float t, IntPtr ret);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDAffineTransform_transform", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDAffineTransform_transform_ (IntPtr self, IntPtr src, IntPtr dst, int numPoint);
        
        /// <summary>
        /// Wraps an existing native transform without creating a new one.
        /// </summary>
        public static LDAffineTransform __CreateInstance (IntPtr nativePtr)
        {
            return new LDAffineTransform (nativePtr);
        }
        
        public LDAffineTransform (IntPtr nativePtr) : base (nativePtr)
        {
        }
        
        /// <summary>
        /// Set-only. The pointer is cast to IntPtr and passed to native code unchanged with no
        /// length, so nothing here checks how many floats it points to. Callers need an unsafe
        /// context to assign it.
        /// </summary>
        public unsafe float* Factor_danger {
            set {
                IntPtr __value = (IntPtr)value;
                CLDAffineTransform_setFactor_ (NativePtr, __value);
            }
        }
        
        private static IntPtr __CreateNativePtr0 ()
        {
            return CLDAffineTransform_new0_ ();
        }
        
        public LDAffineTransform () : base (__CreateNativePtr0 ())
        {
        }
        
        private static IntPtr __CreateNativePtr1 (float m1, float m2, float m3, float m4, float m5, float m6)
        {
            return CLDAffineTransform_new1_ (m1, m2, m3, m4, m5, m6);
        }
        
        public LDAffineTransform (float m1, float m2, float m3, float m4, float m5, float m6) : base (__CreateNativePtr1 (m1, m2, m3, m4, m5, m6))
        {
        }
        
        /// <summary>
        /// ret is held by an AutoPinner inside the using block, and its Address goes to the export.
        /// The address is only passed on inside that block, before the AutoPinner is disposed. The
        /// array's length is not checked.
        /// </summary>
        public void Factorize (float[] ret)
        {
            using (var __pinner_ret = new AutoPinner (ret)) {
                IntPtr __ret = __pinner_ret.Address;
                CLDAffineTransform_factorize_ (NativePtr, __ret);
            }
        }
        
        /// <summary>
        /// Uses the same pattern as Factorize: the caller's array is wrapped for the duration of
        /// the native call, and nothing here checks its size.
        /// </summary>
        public void GetMatrix (float[] ret)
        {
            using (var __pinner_ret = new AutoPinner (ret)) {
                IntPtr __ret = __pinner_ret.Address;
                CLDAffineTransform_getMatrix_ (NativePtr, __ret);
            }
        }
        
        /// <summary>
        /// Static because it works on three transforms at once. Each is reduced to its native
        /// pointer, a null one becomes IntPtr.Zero, and t is passed unchanged. Example:
        /// Interpolate(a, b, 0.5f, r) passes the pointers of a, b and r together with 0.5.
        /// </summary>
        public static void Interpolate (LDAffineTransform aa1, LDAffineTransform aa2, float t, LDAffineTransform ret)
        {
            IntPtr native_aa1 = aa1 != null ? aa1.NativePtr : System.IntPtr.Zero;
            IntPtr native_aa2 = aa2 != null ? aa2.NativePtr : System.IntPtr.Zero;
            IntPtr native_ret = ret != null ? ret.NativePtr : System.IntPtr.Zero;
            CLDAffineTransform_interpolate_ (native_aa1, native_aa2, t, native_ret);
        }
        
        /// <summary>
        /// Both arrays stay inside nested using blocks for the whole native call, and the pinners
        /// are disposed in reverse order afterwards. numPoint is passed without being compared to
        /// the Length of either array.
        /// </summary>
        public void Transform (float[] src, float[] dst, int numPoint)
        {
            using (var __pinner_src = new AutoPinner (src)) {
                using (var __pinner_dst = new AutoPinner (dst)) {
                    IntPtr __src = __pinner_src.Address;
                    IntPtr __dst = __pinner_dst.Address;
                    CLDAffineTransform_transform_ (NativePtr, __src, __dst, numPoint);
                }
            }
        }
    }
    
    /// <summary>
    /// Base of the physics source wrappers. Its virtual UpdateSrc calls the CIPhysicsSrc export,
    /// and the subclass overrides it to call its own export.
    /// </summary>
    public class IPhysicsSrc : LDObject
    {
        /// <summary>
        /// _paramID is marshalled as LPStr, a null-terminated ANSI string, so characters outside
        /// the ANSI code page may not survive the conversion.
        /// </summary>
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CIPhysicsSrc_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CIPhysicsSrc_new1_ ([MarshalAs(UnmanagedType.LPStr)] string _paramID, float _scale, float _weight);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CIPhysicsSrc_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CIPhysicsSrc_delete_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CIPhysicsSrc_updateSrc", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CIPhysicsSrc_updateSrc_ (IntPtr self, IntPtr model, IntPtr hair);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CIPhysicsSrc_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CIPhysicsSrc_new0_ (IntPtr arg0);
        
        /// <summary>
        /// Wraps an existing pointer. The managed type chosen here decides which UpdateSrc export
        /// later calls reach.
        /// </summary>
        public static IPhysicsSrc __CreateInstance (IntPtr nativePtr)
        {
            return new IPhysicsSrc (nativePtr);
        }
        
        public IPhysicsSrc (IntPtr nativePtr) : base (nativePtr)
        {
        }
        
        private static IntPtr __CreateNativePtr1 (string _paramID, float _scale, float _weight)
        {
            var __result0 = CIPhysicsSrc_new1_ (_paramID, _scale, _weight);
            return __result0;
        }
        
        /// <summary>
        /// Builds the native object from the parameter ID, scale and weight, and converts the
        /// string again on each construction.
        /// </summary>
        public IPhysicsSrc (string _paramID, float _scale, float _weight) : base (__CreateNativePtr1 (_paramID, _scale, _weight))
        {
        }
        
        /// <summary>
        /// Virtual, so the managed wrapper type decides which export runs. A PhysicsSrc pointer
        /// wrapped through IPhysicsSrc.__CreateInstance still calls CIPhysicsSrc_updateSrc. A null
        /// model or hair becomes IntPtr.Zero.
        /// </summary>
        public virtual void UpdateSrc (CyvaLor.ALive2DModel model, CyvaLor.PhysicsHair hair)
        {
            IntPtr native_model = model != null ? model.NativePtr : System.IntPtr.Zero;
            IntPtr native_hair = hair != null ? hair.NativePtr : System.IntPtr.Zero;
            CIPhysicsSrc_updateSrc_ (NativePtr, native_model, native_hair);
        }
        
        private static IntPtr __CreateNativePtr0 (CyvaLor.IPhysicsSrc arg0)
        {
            return CIPhysicsSrc_new0_ (arg0 != null ? arg0.NativePtr : System.IntPtr.Zero);
        }
        
        public IPhysicsSrc (CyvaLor.IPhysicsSrc arg0) : base (__CreateNativePtr0 (arg0))
        {
        }
    }
    
    /// <summary>
    /// Adds a PhysicsHair.Src selector to the source constructor and sends UpdateSrc to the
    /// CPhysicsSrc exports.
    /// </summary>
    public class PhysicsSrc : IPhysicsSrc
    {
        /// <summary>
        /// srcType is an enum, so it crosses the boundary as its underlying integer, and the native
        /// side must use the same numbering.
        /// </summary>
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsSrc_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CPhysicsSrc_new1_ (CyvaLor.PhysicsHair.Src srcType, [MarshalAs(UnmanagedType.LPStr)] string _paramID, float _scale, float _weight);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsSrc_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsSrc_delete_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsSrc_updateSrc", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsSrc_updateSrc_ (IntPtr self, IntPtr model, IntPtr hair);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsSrc_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CPhysicsSrc_new0_ (IntPtr arg0);
        
        public static PhysicsSrc __CreateInstance (IntPtr nativePtr)
        {
            return new PhysicsSrc (nativePtr);
        }
        
        /// <summary>
        /// Passes the pointer up through IPhysicsSrc to LDObject without calling any IPhysicsSrc
        /// export on the way.
        /// </summary>
        public PhysicsSrc (IntPtr nativePtr) : base (nativePtr)
        {
        }
        
        private static IntPtr __CreateNativePtr1 (CyvaLor.PhysicsHair.Src srcType, string _paramID, float _scale, float _weight)
        {
            var __result0 = CPhysicsSrc_new1_ (srcType, _paramID, _scale, _weight);
            return __result0;
        }
        
        /// <summary>
        /// base() here is the IntPtr constructor of IPhysicsSrc. The object is therefore created
        /// only by CPhysicsSrc_new1 and not a second time by CIPhysicsSrc_new1.
        /// </summary>
        public PhysicsSrc (CyvaLor.PhysicsHair.Src srcType, string _paramID, float _scale, float _weight) : base (__CreateNativePtr1 (srcType, _paramID, _scale, _weight))
        {
        }
        
        /// <summary>
        /// Replaces the base call with the CPhysicsSrc export, and converts the arguments the same
        /// way, with null becoming IntPtr.Zero.
        /// </summary>
        public override void UpdateSrc (CyvaLor.ALive2DModel model, CyvaLor.PhysicsHair hair)
        {
            IntPtr native_model = model != null ? model.NativePtr : System.IntPtr.Zero;
            IntPtr native_hair = hair != null ? hair.NativePtr : System.IntPtr.Zero;
            CPhysicsSrc_updateSrc_ (NativePtr, native_model, native_hair);
        }
        
        /// <summary>
        /// Builds the object from another PhysicsSrc's pointer through CPhysicsSrc_new0. In this
        /// class new0 is the export that takes a pointer, whereas for LDPoint new0 takes no
        /// arguments.
        /// </summary>
        private static IntPtr __CreateNativePtr0 (CyvaLor.PhysicsSrc arg0)
        {
            return CPhysicsSrc_new0_ (arg0 != null ? arg0.NativePtr : System.IntPtr.Zero);
        }
        
        public PhysicsSrc (CyvaLor.PhysicsSrc arg0) : base (__CreateNativePtr0 (arg0))
        {
        }
    }
    
    /// <summary>
    /// Mirrors IPhysicsSrc for targets, with the same constructor shapes and a virtual UpdateTarget
    /// that the subclass redirects.
    /// </summary>
    public class IPhysicsTarget : LDObject
    {
        /// <summary>
        /// As with the source types, _paramID is marshalled as a null-terminated ANSI string.
        /// </summary>
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CIPhysicsTarget_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CIPhysicsTarget_new1_ ([MarshalAs(UnmanagedType.LPStr)] string _paramID, float _scale, float _weight);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CIPhysicsTarget_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CIPhysicsTarget_delete_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CIPhysicsTarget_updateTarget", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CIPhysicsTarget_updateTarget_ (IntPtr self, IntPtr model, IntPtr hair);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CIPhysicsTarget_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CIPhysicsTarget_new0_ (IntPtr arg0);
        
        public static IPhysicsTarget __CreateInstance (IntPtr nativePtr)
        {
            return new IPhysicsTarget (nativePtr);
        }
        
        public IPhysicsTarget (IntPtr nativePtr) : base (nativePtr)
        {
        }
        
        private static IntPtr __CreateNativePtr1 (string _paramID, float _scale, float _weight)
        {
            var __result0 = CIPhysicsTarget_new1_ (_paramID, _scale, _weight);
            return __result0;
        }
        
        public IPhysicsTarget (string _paramID, float _scale, float _weight) : base (__CreateNativePtr1 (_paramID, _scale, _weight))
        {
        }
        
        /// <summary>
        /// As with UpdateSrc, the managed type decides which export runs, and null arguments become
        /// IntPtr.Zero.
        /// </summary>
        public virtual void UpdateTarget (CyvaLor.ALive2DModel model, CyvaLor.PhysicsHair hair)
        {
            IntPtr native_model = model != null ? model.NativePtr : System.IntPtr.Zero;
            IntPtr native_hair = hair != null ? hair.NativePtr : System.IntPtr.Zero;
            CIPhysicsTarget_updateTarget_ (NativePtr, native_model, native_hair);
        }
        
        private static IntPtr __CreateNativePtr0 (CyvaLor.IPhysicsTarget arg0)
        {
            return CIPhysicsTarget_new0_ (arg0 != null ? arg0.NativePtr : System.IntPtr.Zero);
        }
        
        public IPhysicsTarget (CyvaLor.IPhysicsTarget arg0) : base (__CreateNativePtr0 (arg0))
        {
        }
    }
    
    /// <summary>
    /// Adds a PhysicsHair.Target selector and sends UpdateTarget to the CPhysicsTarget exports.
    /// </summary>
    public class PhysicsTarget : IPhysicsTarget
    {
        /// <summary>
        /// targetType crosses as its underlying integer, so its numbering must match the native
        /// enum.
        /// </summary>
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsTarget_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CPhysicsTarget_new1_ (CyvaLor.PhysicsHair.Target targetType, [MarshalAs(UnmanagedType.LPStr)] string _paramID, float _scale, float _weight);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsTarget_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsTarget_delete_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsTarget_updateTarget", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsTarget_updateTarget_ (IntPtr self, IntPtr model, IntPtr hair);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsTarget_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CPhysicsTarget_new0_ (IntPtr arg0);
        
        public static PhysicsTarget __CreateInstance (IntPtr nativePtr)
        {
            return new PhysicsTarget (nativePtr);
        }
        
        public PhysicsTarget (IntPtr nativePtr) : base (nativePtr)
        {
        }
        
        private static IntPtr __CreateNativePtr1 (CyvaLor.PhysicsHair.Target targetType, string _paramID, float _scale, float _weight)
        {
            var __result0 = CPhysicsTarget_new1_ (targetType, _paramID, _scale, _weight);
            return __result0;
        }
        
        /// <summary>
        /// Created only by CPhysicsTarget_new1. The base constructor it reaches is the IntPtr one,
        /// which makes no native call.
        /// </summary>
        public PhysicsTarget (CyvaLor.PhysicsHair.Target targetType, string _paramID, float _scale, float _weight) : base (__CreateNativePtr1 (targetType, _paramID, _scale, _weight))
        {
        }
        
        /// <summary>
        /// Uses CPhysicsTarget_updateTarget for every call on a PhysicsTarget wrapper, including
        /// calls made through an IPhysicsTarget reference.
        /// </summary>
        public override void UpdateTarget (CyvaLor.ALive2DModel model, CyvaLor.PhysicsHair hair)
        {
            IntPtr native_model = model != null ? model.NativePtr : System.IntPtr.Zero;
            IntPtr native_hair = hair != null ? hair.NativePtr : System.IntPtr.Zero;
            CPhysicsTarget_updateTarget_ (NativePtr, native_model, native_hair);
        }
        
        /// <summary>
        /// As in PhysicsSrc, new0 is the export that takes another object's pointer.
        /// </summary>
        private static IntPtr __CreateNativePtr0 (CyvaLor.PhysicsTarget arg0)
        {
            return CPhysicsTarget_new0_ (arg0 != null ? arg0.NativePtr : System.IntPtr.Zero);
        }
        
        public PhysicsTarget (CyvaLor.PhysicsTarget arg0) : base (__CreateNativePtr0 (arg0))
        {
        }
    }
    
    /// <summary>
    /// Point state held natively as floats: mass, position, velocity, acceleration, force, and a
    /// Last set of position and velocity fields. Each field is exposed as a property with its own
    /// getter and setter export.
    /// </summary>
    public class PhysicsPoint : LDObject
    {
        /// <summary>
        /// Getter exports return float directly, so each property access costs exactly one native
        /// call and needs no buffer.
        /// </summary>
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__getMass", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CPhysicsPoint__getMass_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__setMass", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsPoint__setMass_ (IntPtr self, float value);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__getX", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CPhysicsPoint__getX_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__setX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsPoint__setX_ (IntPtr self, float value);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__getY", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CPhysicsPoint__getY_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__setY", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsPoint__setY_ (IntPtr self, float value);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__getVx", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CPhysicsPoint__getVx_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__setVx", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsPoint__setVx_ (IntPtr self, float value);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__getVy", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CPhysicsPoint__getVy_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__setVy", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsPoint__setVy_ (IntPtr self, float value);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__getAx", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CPhysicsPoint__getAx_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__setAx", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsPoint__setAx_ (IntPtr self, float value);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__getAy", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CPhysicsPoint__getAy_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__setAy", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsPoint__setAy_ (IntPtr self, float value);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__getFx", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CPhysicsPoint__getFx_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__setFx", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsPoint__setFx_ (IntPtr self, float value);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__getFy", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CPhysicsPoint__getFy_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__setFy", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsPoint__setFy_ (IntPtr self, float value);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__getLast_x", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CPhysicsPoint__getLast_x_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__setLast_x", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsPoint__setLast_x_ (IntPtr self, float value);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__getLast_y", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CPhysicsPoint__getLast_y_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__setLast_y", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsPoint__setLast_y_ (IntPtr self, float value);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__getLast_vx", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CPhysicsPoint__getLast_vx_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__setLast_vx", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsPoint__setLast_vx_ (IntPtr self, float value);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__getLast_vy", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CPhysicsPoint__getLast_vy_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint__setLast_vy", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsPoint__setLast_vy_ (IntPtr self, float value);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CPhysicsPoint_new0_ ();
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint_setupLast", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsPoint_setupLast_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPhysicsPoint_delete_ (IntPtr self);
        
        [DllImport ("live2d_opengl_c.dll", EntryPoint = "CPhysicsPoint_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CPhysicsPoint_new1_ (IntPtr arg0);
        
        public static PhysicsPoint __CreateInstance (IntPtr nativePtr)
        {
            return new PhysicsPoint (nativePtr);
        }
        
        public PhysicsPoint (IntPtr nativePtr) : base (nativePtr)
        {
        }
        
        /// <summary>
        /// Values are not validated. Any float, including NaN or a negative mass, is passed on as
        /// given.
        /// </summary>
        public float Mass {
            get {
                return CPhysicsPoint__getMass_ (NativePtr);
            }
            set {
                CPhysicsPoint__setMass_ (NativePtr, value);
            }
        }
        
        public float X {
            get {
                return CPhysicsPoint__getX_ (NativePtr);
            }
            set {
                CPhysicsPoint__setX_ (NativePtr, value);
            }
        }
        
        public float Y {
            get {
                return CPhysicsPoint__getY_ (NativePtr);
            }
            set {
                CPhysicsPoint__setY_ (NativePtr, value);
            }
        }
        
        public float Vx {
            get {
                return CPhysicsPoint__getVx_ (NativePtr);
            }
            set {
                CPhysicsPoint__setVx_ (NativePtr, value);
            }
        }
        
        public float Vy {
            get {
                return CPhysicsPoint__getVy_ (NativePtr);
            }
            set {
                CPhysicsPoint__setVy_ (NativePtr, value);
            }
        }
        
        public float Ax {
            get {
                return CPhysicsPoint__getAx_ (NativePtr);
            }
            set {
                CPhysicsPoint__setAx_ (NativePtr, value);
            }
        }
        
        public float Ay {
            get {
                return CPhysicsPoint__getAy_ (NativePtr);
            }
            set {
                CPhysicsPoint__setAy_ (NativePtr, value);
            }
        }
        
        public float Fx {
            get {
                return CPhysicsPoint__getFx_ (NativePtr);
            }
            set {
                CPhysicsPoint__setFx_ (NativePtr, value);
            }
        }
        
        public float Fy {
            get {
                return CPhysicsPoint__getFy_ (NativePtr);
            }
            set {
                CPhysicsPoint__setFy_ (NativePtr, value);
            }
        }
        
        /// <summary>
        /// LastX, LastY, LastVx and LastVy are read and written through their own exports, separate
        /// from the exports for X, Y, Vx and Vy.
        /// </summary>
        public float LastX {
            get {
                return CPhysicsPoint__getLast_x_ (NativePtr);
            }
            set {
                CPhysicsPoint__setLast_x_ (NativePtr, value);
            }
        }
        
        public float LastY {
            get {
                return CPhysicsPoint__getLast_y_ (NativePtr);
            }
            set {
                CPhysicsPoint__setLast_y_ (NativePtr, value);
            }
        }
        
        public float LastVx {
            get {
                return CPhysicsPoint__getLast_vx_ (NativePtr);
            }
            set {
                CPhysicsPoint__setLast_vx_ (NativePtr, value);
            }
        }
        
        public float LastVy {
            get {
                return CPhysicsPoint__getLast_vy_ (NativePtr);
            }
            set {
                CPhysicsPoint__setLast_vy_ (NativePtr, value);
            }
        }
        
        /// <summary>
        /// new0 takes no arguments here, which matches LDPoint's numbering and not that of the
        /// physics source and target classes.
        /// </summary>
        private static IntPtr __CreateNativePtr0 ()
        {
            return CPhysicsPoint_new0_ ();
        }
        
        public PhysicsPoint () : base (__CreateNativePtr0 ())
        {
        }
        
        /// <summary>
        /// Makes a single native call and passes nothing but this point's pointer.
        /// </summary>
        public void SetupLast ()
        {
            CPhysicsPoint_setupLast_ (NativePtr);
        }
        
        /// <summary>
        /// A null arg0 reaches CPhysicsPoint_new1 as IntPtr.Zero, because nothing is checked on the
        /// managed side.
        /// </summary>
        private static IntPtr __CreateNativePtr1 (CyvaLor.PhysicsPoint arg0)
        {
            return CPhysicsPoint_new1_ (arg0 != null ? arg0.NativePtr : System.IntPtr.Zero);
        }
        
        public PhysicsPoint (CyvaLor.PhysicsPoint arg0) : base (__CreateNativePtr1 (arg0))
        {
        }
    }
}
