/*
 * Empty PropertyAttribute that marks a field as a trackball group.
 */
namespace UnityEngine.PostProcessing
{
	public sealed class TrackballGroupAttribute : PropertyAttribute
	{
	}
}
