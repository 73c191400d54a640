/// <summary>
/// A topping; the colour collider it is dropped on does the rest.
/// </summary>
public class mini1_Drag1 : Draggable {

	protected override void OnMouseDown () {
		// The collider finds the topping by its colour and DragNum: ch3 sets 3.
		GameManager.Instance.DragNum = int.Parse (name.Substring (name.Length - 1));
		base.OnMouseDown ();
	}
}
