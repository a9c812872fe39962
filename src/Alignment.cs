/// <summary>
/// Lists None and six top or bottom anchor positions: left, right or middle.
/// </summary>
public enum Alignment
{
	None,
	LeftTop,
	RightTop,
	LeftBot,
	RightBot,
	MiddleTop,
	MiddleBot
}
