/*
 * Stand-in for Unity's UI components that src/ uses: Text and RawImage.
 */
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class RawImage : Behaviour
	{
	}
}
