namespace UnityChan
{
		/// <summary>
		/// Mouse button index as passed to Input.GetMouseButtonDown.
		/// </summary>
		enum MouseButtonDown
		{
				MBD_LEFT = 0,			//マウス左ボタン
				MBD_RIGHT = 1,			//マウス右ボタン
				MBD_MIDDLE = 2,			//マウスの中ボタン
		}
}
