/*
 * Shows a draggable immediate-mode GUI window titled Info whose text area displays messages passed
 * to the static Info method, newest first. The window size follows the screen: four fifths of its
 * width and a quarter of its height.
 */
using UnityEngine;

public class KTInfoWindow : MonoBehaviour
{
	//窗口位置
	public Rect winRect;
	//滑动条y轴偏值
	public Vector2 scrollPosition = Vector2.zero;
	// 打印窗口宽度
	static float width { get { return Screen.width * 4 / 5; } }
	//打印窗口高度
	static float height { get { return Screen.height / 4; } }
	//需要打印的string
	static string s_info = "The info display here!";
	void Start()
	{
		winRect = new Rect(40,40,width,height);

	}

	void Update()
	{
	}
	void OnGUI()
	{
		winRect = GUI.Window(0, winRect, DoMyWindow, "Info");
	}
	/// <summary>
	/// 自定义Info弹框
	/// </summary>
	/// <param name="windowID"></param>
	void DoMyWindow(int windowID)
	{
		//使框可拖至
		GUI.DragWindow(new Rect(0,20,width,height));
		GUIStyle customTextArea = new GUIStyle(GUI.skin.textArea);
		customTextArea.fontSize = 20;
		GUI.TextArea(new Rect(0, 40, width, height), s_info,customTextArea);
	}
	/// <summary>
	///静态方法:便于其他类调用
	/// </summary>
	/// <param name="info"></param>
	public static void Info(string info)
	{
		// Prepends the message, so Info("a") followed by Info("b") shows b, then a, then the
		// earlier text.
		s_info = info + "\n" + s_info ;
	}
}
