/*
 * Single-method contract for objects that check input when OnCheckInputUpdate is called.
 */
namespace C_Framework {
	public interface IInput
    {
        void OnCheckInputUpdate();
    }
}
