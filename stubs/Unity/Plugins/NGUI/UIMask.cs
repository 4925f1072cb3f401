// Stand-in for a UI mask plug-in component (UIMask): it masks a widget's texture through a shader, which
// is rendering; there is none here, so updating the shader does nothing.
using UnityEngine;

public class UIMask : MonoBehaviour
{
    public void UpdateShader()
    {
    }
}
