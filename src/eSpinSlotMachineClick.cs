/*
 * Starts a slot spin from either the spin button or the handle. A button click animates the handle
 * and spins at once. Dragging the handle while cSlot isn't spinning animates it and spins 0.2 s
 * later. handleDragged ignores further drag events until that spin starts.
 */
using UnityEngine;
using System.Collections;

public class eSpinSlotMachineClick : MonoBehaviour
{
	public enum Type
	{
		btn,
		handle
	}
	
	public Type type;
	
	bool handleDragged = false;
	
	void OnClick()
	{
		if(type == Type.btn)
		{
			cSlot.AnimateHandle();
			cSlot.SpinSlots();
		}
	}
	
	void OnDrag(Vector2 touchDelta)
	{
		if(!(cSlot.isSpinning) && !(handleDragged) && type == Type.handle)
		{
			handleDragged = true;
			cSlot.AnimateHandle();
			
			StartCoroutine("StartSpin");
		}
	}
	
	IEnumerator StartSpin()
	{
		yield return new WaitForSeconds(0.2f);
		
		handleDragged = false;
		cSlot.SpinSlots();
	}
}
