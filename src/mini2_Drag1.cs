/// <summary>
/// The wafer; KnifeCollider cuts the shape that touches it.
/// </summary>
public class mini2_Drag1 : Draggable {
}
