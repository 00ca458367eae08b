/// <summary>
/// An enum, geDeerHitType, with one value, BodyShot.
/// </summary>
public enum geDeerHitType
{
	BodyShot
}
