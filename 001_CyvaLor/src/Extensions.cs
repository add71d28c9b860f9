/*
 * Adds null-or-zero-pointer checks for wrapper objects, plus two bridges between managed float
 * arrays and native model memory. SetMatrix pins a 16-element array and assigns its address as the
 * model matrix. GetTransformedPoints copies out a native point buffer whose count comes back
 * through a one-element array.
 */
using System;
using System.Linq;

namespace CyvaLor;

public static class Extensions
{
    public static bool IsNullOrInvalid(this LDObject obj) => obj == null || obj.NativePtr == IntPtr.Zero;

    public static bool IsNullOrInvalid(this LDUnmanagedObject obj) =>
        obj == null || obj.NativePtr == IntPtr.Zero;

    public static unsafe void SetMatrix(this Live2DModelOpenGL model, float[] values)
    {
        // validation
        if (model.IsNullOrInvalid())
            throw new ArgumentNullException(nameof(model));

        if (values == null)
            throw new ArgumentNullException(nameof(values));

        if(values.Count() != 16)
            throw new ArgumentException(nameof(values));
        
        float* valuesPtr;
        using (AutoPinner pinnedValues = new AutoPinner(values))
        {
            valuesPtr = (float*)pinnedValues.Address;
            model.Matrix_danger = valuesPtr;
        }
    }

    public static unsafe float[] GetTransformedPoints(this ALive2DModel model, int drawIndex)
    {
        // validation
        if (model.IsNullOrInvalid())
            throw new ArgumentNullException(nameof(model));

        float* pPoints;
        // The native call writes the point count into pLen[0], and each point takes two floats, so
        // a count of 4 copies 8 floats from pPoints.
        int[] pLen = new int[1];
        pPoints = model.GetTransformedPoints_danger(drawIndex, pLen);

        var length = pLen[0];
        float[] points = new float[length*2];
        for (int i = 0; i < length * 2; i++)
        {
            points[i] = pPoints[i];
        }

        return points;
    }
}
