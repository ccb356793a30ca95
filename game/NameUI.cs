using UnityEngine;
using System.Text;

namespace game
{
  /// <summary>
  /// Интерфейс для ввода имени героя.
  /// </summary>
  public class NameUI : UIWindow<NameUI>
  {
    public static readonly string[] PREFABS = { "name_window" };
    private UILabel name; // текущее заполняемое имя
    public bool floater = true;

    void Start()
    {
      // As a floater, a full-screen tap area closes the window without saving the name.
      if (floater)
        UI.MarkAsFloater(this);
      UI.MarkExclusive(this);

      GetChild("txt_title").GetComponent<UILabel>().text = L.T("What is your name?");
      name = GetChild("txt_name").GetComponent<UILabel>();
      name.text = G.self.player.name;
      var ui_in = name.gameObject.GetComponent<UIInput>();
      // Android shows the native input field; other platforms keep it hidden and type straight
      // into the label.
      ui_in.hideInput = Application.platform != RuntimePlatform.Android; // поле ввода показываем только на Android
      // The limit is counted in UTF-16 chars, which is the same unit EncodeNonAsciiCharacters
      // works in.
      ui_in.characterLimit = Character.NAME_MAX_LENGTH;

      UIEventListener.Get(GetChild("ok_btn")).onClick += OnOk;

      GetChild("ok_btn/txt_ok").GetComponent<UILabel>().text = L.T("Ok");
      
      if (floater)
      {
        GameObject close_area = GetChild("close_area");
        UIEventListener.Get(close_area).onClick += OnClose;
        UIWidget widget = close_area.GetComponent<UIWidget>();
        widget.width = UI.FullWidth();
        widget.height = UI.FullHeight();
      }
    }

    void OnClose(GameObject go)
    {
      UI.Close(this);
    }

    /// <summary>
    /// Encodes the non-ascii characters (UTF-8 multibyte characters) into Unicode escape characters
    /// </summary>
    /// <returns>The string encoded into an ASCII representation</returns>
    /// <param name="value">Value.</param>
    public static string EncodeNonAsciiCharacters( string value )
    {
      StringBuilder sb = new StringBuilder();
      for (var i = 0; i < value.Length; i++)
      {
        char c = value[i];
        //if ORD(c) is greater than 127, then it's a multibyte char
        if ((int)c > 127)
        {
          string encodedValue = "\\u" + ((int)c).ToString("x4");
          sb.Append(encodedValue);
        }
        else
        {
          sb.Append(c);
        }
      }
      return sb.ToString();
    }

    private void OnOk(GameObject go)
    {
      // An empty name leaves the window open and does not count toward the limit.
      if (name.text.Length == 0) // имя не ввели
        return;

      G.self.player.name = name.text;
      G.self.PlayerName2Mem();
      G.self.chat_client.Relogin();
      UI.Close(this);
      Limits.Inc(EnumLimit.ask_name.AsId(0));
    }

    public override void OnRelease()
    {
      // Brings back immersive mode on Android, which the keyboard may have left.
      G.AndroidMakeImmersive();
      base.OnRelease();
    }
  }

}
