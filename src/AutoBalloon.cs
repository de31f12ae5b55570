/*
 * Eases the object's local scale back and forth between MinScale and MaxScale with
 * Vector3.SmoothDamp each physics step, reversing when the scale's squared length comes within
 * accuracy of the target's.
 */
using UnityEngine;

//本例使用Unity提供的平滑变换方法实现气球膨胀/收缩效果
public class AutoBalloon : MonoBehaviour {

	private Transform trans;
	private bool isExpand = true;
	private float MaxScaleLength;//最大体积
	private float MinScaleLength;//最小体积
	/// <summary>
	/// Shared by both directions and kept between steps, so the motion keeps its momentum when it
	/// reverses.
	/// </summary>
	private Vector3 velocity = Vector3.zero;//速度
	public Vector3 MaxScale;//最大尺寸
	public Vector3 MinScale;//最小尺寸
	public float smoothTime = 0.2f;//平滑值
	public float accuracy = 0.001f;//精度

	// Use this for initialization
	void Start () {
		trans = transform;//获取气球本身变换组件
		// This is a squared length, for example (2,2,2) gives 12, computed once, so later edits to
		// MaxScale or MinScale don't change these thresholds.
		MaxScaleLength = Vector3.SqrMagnitude(MaxScale);//获取最大体积
		MinScaleLength = Vector3.SqrMagnitude(MinScale);//获取最小体积
	}
	
	// 保证脚本的平滑执行
	void FixedUpdate () {
		if (isExpand)
		{
			trans.localScale = Vector3.SmoothDamp(trans.localScale, MaxScale, ref velocity, smoothTime);
			if (Vector3.SqrMagnitude(trans.localScale) - MaxScaleLength >= -accuracy)
			{
				isExpand = false;
			}
		}
		else
		{
			trans.localScale = Vector3.SmoothDamp(trans.localScale, MinScale, ref velocity, smoothTime);
			if (Vector3.SqrMagnitude(trans.localScale) - MinScaleLength <= accuracy)
			{
				isExpand = true;
			}
		}
	}
}
