/// <summary>
/// Current state of a gesture recognizer.
/// </summary>
/// <remarks>
/// These states reflect the standard iOS UIGestureRecognizerState enum.
/// </remarks>
public enum TKGestureRecognizerState
{
	/// <summary>
	/// This is the default state
	/// </summary>
	Possible,
	
	/// <summary>
	/// Continuous gesture has been recognized and is still considered to be in progress, but has not yet registered any motion events (touch dragged). Discrete gestures are never recognized with this state.
	/// </summary>
	Began,
	
	/// <summary>
	/// When Continuous/ Failed or ended
	/// </summary>
	FailedOrEnded,
	
	/// <summary>
	/// Continuous gesture has been recognized and has registered motion events. This state is not used by discrete recognizers.
	/// </summary>
	RecognizedAndStillRecognizing,
	
	/// <summary>
	/// When recognized and ended
	/// </summary>
	Recognized,
}
