/*
 * Primary colours are single bits, and every mixed colour is the sum of its primaries.
 */
namespace ParticleCO
{
	public enum ParticleColor : int
	{
		Red = 1,
		Green = 2,
		Blue = 4,
		Yellow = 3,
		Cyan = 6,
		Magenta = 5,
		White = 7
	}
}
