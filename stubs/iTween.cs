// Stand-in for iTween, which these machines lack, written from what the scripts in src/ call: a
// tween runner on the target object, moved on by the frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	class Tween
	{
		public float time, elapsed;
		public Action<float> apply;
	}

	// One running tween of each kind; a new one replaces it.
	readonly Dictionary<string, Tween> tweens = new Dictionary<string, Tween>();

	public static void ColorTo(GameObject target, Color color, float time)
	{
		Material material = target.GetComponent<Renderer>().material;
		Color from = material.color;
		Add(target, "color", time, t => material.color = new Color(from.r + (color.r - from.r) * t, from.g + (color.g - from.g) * t, from.b + (color.b - from.b) * t, from.a + (color.a - from.a) * t));
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		Vector3 from = target.transform.position;
		Add(target, "move", time, t => target.transform.position = from + (position - from) * t);
	}

	// To these Euler angles, in degrees.
	public static void RotateTo(GameObject target, Vector3 rotation, float time)
	{
		Quaternion from = target.transform.rotation, to = Quaternion.Euler(rotation.x, rotation.y, rotation.z);
		Add(target, "rotate", time, t => target.transform.rotation = t < 1 ? Quaternion.Lerp(from, to, t) : to);
	}

	static void Add(GameObject target, string kind, float time, Action<float> apply)
	{
		iTween runner = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		runner.tweens[kind] = new Tween { time = time, apply = apply };
	}

	void Update()
	{
		foreach (KeyValuePair<string, Tween> running in new List<KeyValuePair<string, Tween>>(tweens))
		{
			running.Value.elapsed += Time.deltaTime;
			float t = Mathf.Clamp01(running.Value.elapsed / running.Value.time);
			running.Value.apply(t);
			if (t >= 1)
				tweens.Remove(running.Key);
		}
	}
}
