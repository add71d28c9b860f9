/*
 * Wraps a native two-point physics element that links model parameters. Source parameters are
 * registered with AddSrcParam, target parameters with AddTargetParam, and Update hands an
 * ALive2DModel and a time value to native code. The element is configured with a base length, air
 * resistance and mass, through either the three-float constructor or a Setup overload. Its two
 * PhysicsPoint objects, its gravity angle, and the angle from point 1 to point 2 with its velocity
 * are read from the native object. The Src and Target enums go across as their int values.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public class PhysicsHair : LDObject
{
	/// <summary>
	/// Marshaled as its underlying int: SRC_TO_X is sent as 0, SRC_TO_Y as 1 and SRC_TO_G_ANGLE as
	/// 2. Member order fixes these numbers, so reordering changes what native code receives.
	/// </summary>
	public enum Src
	{
		SRC_TO_X,
		SRC_TO_Y,
		SRC_TO_G_ANGLE
	}

	/// <summary>
	/// Sent as int: TARGET_FROM_ANGLE is 0 and TARGET_FROM_ANGLE_V is 1, again fixed by member
	/// order.
	/// </summary>
	public enum Target
	{
		TARGET_FROM_ANGLE,
		TARGET_FROM_ANGLE_V
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CPhysicsHair_getPhysicsPoint1", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CPhysicsHair_getPhysicsPoint1_(nint self);

	/// <summary>
	/// Each read wraps the returned pointer in a new PhysicsPoint, so two reads give distinct
	/// wrapper objects.
	/// </summary>
	public PhysicsPoint PhysicsPoint1 => PhysicsPoint.__CreateInstance(CPhysicsHair_getPhysicsPoint1_(base.NativePtr));

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CPhysicsHair_getPhysicsPoint2", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CPhysicsHair_getPhysicsPoint2_(nint self);

	public PhysicsPoint PhysicsPoint2 => PhysicsPoint.__CreateInstance(CPhysicsHair_getPhysicsPoint2_(base.NativePtr));

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CPhysicsHair_getGravityAngleDeg", CallingConvention = CallingConvention.Cdecl)]
	private static extern float CPhysicsHair_getGravityAngleDeg_(nint self);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CPhysicsHair_setGravityAngleDeg", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CPhysicsHair_setGravityAngleDeg_(nint self, float value);

	/// <summary>
	/// Read and written directly on the native object; nothing is cached in the wrapper.
	/// </summary>
	public float GravityAngleDeg
	{
		get
		{
			return CPhysicsHair_getGravityAngleDeg_(base.NativePtr);
		}
		set
		{
			CPhysicsHair_setGravityAngleDeg_(base.NativePtr, value);
		}
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CPhysicsHair_getAngleP1toP2Deg", CallingConvention = CallingConvention.Cdecl)]
	private static extern float CPhysicsHair_getAngleP1toP2Deg_(nint self);

	public float AngleP1toP2Deg => CPhysicsHair_getAngleP1toP2Deg_(base.NativePtr);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CPhysicsHair_getAngleP1toP2Deg_velocity", CallingConvention = CallingConvention.Cdecl)]
	private static extern float CPhysicsHair_getAngleP1toP2Deg_velocity_(nint self);

	/// <summary>
	/// Fetched from native code on every access, like AngleP1toP2Deg.
	/// </summary>
	public float AngleP1toP2DegVelocity => CPhysicsHair_getAngleP1toP2Deg_velocity_(base.NativePtr);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CPhysicsHair_new0", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CPhysicsHair_new0_();

	private static nint __CreateNativePtr0()
	{
		return CPhysicsHair_new0_();
	}

	public PhysicsHair()
		: base(__CreateNativePtr0())
	{
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CPhysicsHair_new2", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CPhysicsHair_new2_(float baseLengthM, float airRegistance, float mass);

	private static nint __CreateNativePtr2(float baseLengthM, float airRegistance, float mass)
	{
		return CPhysicsHair_new2_(baseLengthM, airRegistance, mass);
	}

	/// <summary>
	/// Passes the three values straight to the native constructor, whereas Setup with the same
	/// arguments applies them to an already existing object.
	/// </summary>
	public PhysicsHair(float baseLengthM, float airRegistance, float mass)
		: base(__CreateNativePtr2(baseLengthM, airRegistance, mass))
	{
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CPhysicsHair_delete", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CPhysicsHair_delete_(nint self);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CPhysicsHair_setup1", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CPhysicsHair_setup1_(nint self, float baseLengthM, float airRegistance, float mass);

	public void Setup(float baseLengthM, float airRegistance, float mass)
	{
		CPhysicsHair_setup1_(base.NativePtr, baseLengthM, airRegistance, mass);
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CPhysicsHair_setup0", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CPhysicsHair_setup0_(nint self);

	/// <summary>
	/// Calls a native export separate from the three-float overload and passes no values.
	/// </summary>
	public void Setup()
	{
		CPhysicsHair_setup0_(base.NativePtr);
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CPhysicsHair_addSrcParam", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CPhysicsHair_addSrcParam_(nint self, Src srcType, string paramID, float scale, float weight);

	/// <summary>
	/// paramID is a managed string marshaled as ANSI for the call, and srcType goes across as its
	/// int value, as listed on Src.
	/// </summary>
	public void AddSrcParam(Src srcType, string paramID, float scale, float weight)
	{
		CPhysicsHair_addSrcParam_(base.NativePtr, srcType, paramID, scale, weight);
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CPhysicsHair_addTargetParam", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CPhysicsHair_addTargetParam_(nint self, Target targetType, string paramID, float scale, float weight);

	/// <summary>
	/// Same marshaling as AddSrcParam, with targetType sent as its Target int value.
	/// </summary>
	public void AddTargetParam(Target targetType, string paramID, float scale, float weight)
	{
		CPhysicsHair_addTargetParam_(base.NativePtr, targetType, paramID, scale, weight);
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CPhysicsHair_update", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CPhysicsHair_update_(nint self, nint model, long time);

	/// <summary>
	/// A null model is sent as a zero pointer, and time is passed through as a 64-bit value without
	/// conversion.
	/// </summary>
	public void Update(ALive2DModel model, long time)
	{
		nint arg = model?.NativePtr ?? IntPtr.Zero;
		CPhysicsHair_update_(base.NativePtr, arg, time);
	}

	public static PhysicsHair __CreateInstance(nint nativePtr)
	{
		return new PhysicsHair(nativePtr);
	}

	public PhysicsHair(nint nativePtr)
		: base(nativePtr)
	{
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CPhysicsHair_new1", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CPhysicsHair_new1_(nint arg0);

	private static nint __CreateNativePtr1(PhysicsHair arg0)
	{
		return CPhysicsHair_new1_(arg0?.NativePtr ?? IntPtr.Zero);
	}

	/// <summary>
	/// Copy constructor: native code copies from arg0's pointer, or receives zero when arg0 is
	/// null.
	/// </summary>
	public PhysicsHair(PhysicsHair arg0)
		: base(__CreateNativePtr1(arg0))
	{
	}
}
