/// <summary>
/// Something with a current and a maximum value (an exploration's time left of its time), that a
/// gauge sprite follows.
/// </summary>
public interface IMaxCurrentValue
{
	float GetMaxValue { get; }
	float GetCurrentValue { get; }
}
