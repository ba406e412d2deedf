/*
 * Fires onLongPress repeatedly while a pointer holds this object: a press stamps the time, each
 * FixedUpdate fires once more than delay (0.1 s) has passed and restamps, and release or the
 * pointer leaving stops it.
 */
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

public class OnButtonPressed : MonoBehaviour,IPointerDownHandler,IPointerUpHandler,IPointerExitHandler
{
	public bool isDown;     

	//上个触发时间 
	float lastIsDownTime;   
	//长按多久执行回调
	float delay =0.1f;      
	//长按需要执行的事件
	public UnityEvent onLongPress=new UnityEvent();

	//固定帧率调用
	void FixedUpdate (){
		if (isDown && Time.time - lastIsDownTime > delay) {
			onLongPress.Invoke ();//执行长按的函数
			lastIsDownTime = Time.time;
		}
	}
	//触屏按下执行
	public void OnPointerDown (PointerEventData eventData){
		isDown = true;
		lastIsDownTime = Time.time;
	}
	public void OnPointerUp (PointerEventData eventData){
		isDown = false;
	}
	public void OnPointerExit (PointerEventData eventData){
		isDown = false;
	}
}
