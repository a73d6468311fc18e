public static class FunctionCall {
    /// <summary>
    /// 图标名: the button icon or the plain icon of a reward text.
    /// </summary>
    public static string GetIconNameStr(string name, bool isBtnIcon) {
        return isBtnIcon ? "btn_" + name : name;
    }

    /// <summary>
    /// 切换页面: asks the listeners of FunctionKey.ChangePage to open the page of the system.
    /// </summary>
    public static void ChangePage(SystemType type) {
        MsgManager.Instance.SendMsg(FunctionKey.ChangePage, type);
    }
}
