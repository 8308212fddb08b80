namespace reitaisai6map
{
    /// <summary>
    /// サークルが選択されたときのイベント
    /// </summary>
    /// <param name="c">選択されたサークル</param>
    public delegate void SelectCircleDelegate(circle c);
}
