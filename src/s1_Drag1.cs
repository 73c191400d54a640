/// <summary>
/// A shopping item; CartCollider takes it when it reaches the cart.
/// </summary>
public class s1_Drag1 : Draggable {
}
