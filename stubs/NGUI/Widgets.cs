// Stand-in for the outside GUI kit's widgets: labels keep their text, sprites their sprite name and
// colour, sliders a value held in 0..1, buttons their three sprite names. Nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UISlider : MonoBehaviour
{
	float sliderValue;
	public float value { get { return sliderValue; } set { sliderValue = Mathf.Clamp01(value); } }
}

public class UIButton : MonoBehaviour
{
	public string normalSprite, hoverSprite, pressedSprite;
}
