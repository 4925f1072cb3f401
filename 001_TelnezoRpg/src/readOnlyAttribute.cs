using UnityEngine;
 
/// <summary>
/// 유니티 inspector화면에 출력되어지는 변수을 편집하지 못하게 방지한다.
/// </summary>
public class ReadOnlyAttribute : PropertyAttribute
{
 
}
