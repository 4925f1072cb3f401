// Stand-in for the Unity engine (UnityEngine.Matrix4x4): only the members the game's scripts call.
namespace UnityEngine
{
    public struct Matrix4x4
    {
        // Row-major: m[row * 4 + column].
        float[] values;

        float[] M
        {
            get
            {
                if (values == null)
                    values = new float[16];
                return values;
            }
        }

        float this[int row, int column]
        {
            get { return M[row * 4 + column]; }
            set { M[row * 4 + column] = value; }
        }

        public static Matrix4x4 identity
        {
            get
            {
                Matrix4x4 m = new Matrix4x4();
                for (int i = 0; i < 4; i++)
                    m[i, i] = 1f;
                return m;
            }
        }

        public void SetTRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            Vector3 c0 = q * new Vector3(s.x, 0f, 0f);
            Vector3 c1 = q * new Vector3(0f, s.y, 0f);
            Vector3 c2 = q * new Vector3(0f, 0f, s.z);
            values = new float[]
            {
                c0.x, c1.x, c2.x, pos.x,
                c0.y, c1.y, c2.y, pos.y,
                c0.z, c1.z, c2.z, pos.z,
                0f, 0f, 0f, 1f
            };
        }

        public Vector4 GetColumn(int index)
        {
            return new Vector4(this[0, index], this[1, index], this[2, index], this[3, index]);
        }

        public Vector3 MultiplyPoint(Vector3 p)
        {
            float x = this[0, 0] * p.x + this[0, 1] * p.y + this[0, 2] * p.z + this[0, 3];
            float y = this[1, 0] * p.x + this[1, 1] * p.y + this[1, 2] * p.z + this[1, 3];
            float z = this[2, 0] * p.x + this[2, 1] * p.y + this[2, 2] * p.z + this[2, 3];
            float w = this[3, 0] * p.x + this[3, 1] * p.y + this[3, 2] * p.z + this[3, 3];
            // When w is 0 the point comes back undivided, unlike Unity, which divides by w anyway
            // and so gives infinite or NaN coordinates.
            return w != 0f ? new Vector3(x / w, y / w, z / w) : new Vector3(x, y, z);
        }

        // Gauss-Jordan elimination; a singular matrix gives the zero matrix.
        public Matrix4x4 inverse
        {
            get
            {
                float[] a = (float[])M.Clone();
                Matrix4x4 result = identity;
                float[] r = result.M;
                for (int col = 0; col < 4; col++)
                {
                    int pivot = col;
                    for (int row = col + 1; row < 4; row++)
                    {
                        if (System.Math.Abs(a[row * 4 + col]) > System.Math.Abs(a[pivot * 4 + col]))
                            pivot = row;
                    }
                    if (a[pivot * 4 + col] == 0f)
                        return new Matrix4x4();
                    for (int k = 0; k < 4; k++)
                    {
                        float t = a[col * 4 + k]; a[col * 4 + k] = a[pivot * 4 + k]; a[pivot * 4 + k] = t;
                        t = r[col * 4 + k]; r[col * 4 + k] = r[pivot * 4 + k]; r[pivot * 4 + k] = t;
                    }
                    float d = a[col * 4 + col];
                    for (int k = 0; k < 4; k++)
                    {
                        a[col * 4 + k] /= d;
                        r[col * 4 + k] /= d;
                    }
                    for (int row = 0; row < 4; row++)
                    {
                        if (row == col)
                            continue;
                        float f = a[row * 4 + col];
                        for (int k = 0; k < 4; k++)
                        {
                            a[row * 4 + k] -= f * a[col * 4 + k];
                            r[row * 4 + k] -= f * r[col * 4 + k];
                        }
                    }
                }
                return result;
            }
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            Matrix4x4 m = new Matrix4x4();
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    float sum = 0f;
                    for (int k = 0; k < 4; k++)
                        sum += a[i, k] * b[k, j];
                    m[i, j] = sum;
                }
            }
            return m;
        }
    }
}
