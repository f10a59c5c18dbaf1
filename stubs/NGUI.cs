// Stand-in for NGUI, the UI plug-in: the widgets keep what is set on them; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
	public int width;
	public int height;
}

public class UIButton : MonoBehaviour
{
	public string normalSprite;
}
