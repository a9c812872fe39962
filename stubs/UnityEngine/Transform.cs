// Stand-in for Unity's Transform and Vector3: positions add up through the parents, rotations are
// plain Euler angles read back in 0..360, as Unity does; nothing is rendered.
using System.Collections.Generic;

namespace UnityEngine {

public struct Vector3 {
	public float x, y, z;

	public Vector3(float x, float y, float z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 operator +(Vector3 a, Vector3 b)
	{
		return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public static Vector3 operator -(Vector3 a, Vector3 b)
	{
		return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public static Vector3 operator *(Vector3 a, float d)
	{
		return new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public override string ToString()
	{
		return "(" + x + ", " + y + ", " + z + ")";
	}
}

public class Transform : Component {
	Transform parentTransform;
	internal List<Transform> children = new List<Transform>();
	Vector3 angles;
	public Vector3 localPosition;
	public Vector3 localScale = new Vector3(1, 1, 1);

	public Transform parent {
		get { return parentTransform; }
		set {
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
		}
	}

	public Vector3 position {
		// Adds the parents' positions only; Unity also applies their rotation and scale.
		get { return parent is null ? localPosition : parent.position + localPosition; }
		set { localPosition = parent is null ? value : value - parent.position; }
	}

	public Vector3 localEulerAngles {
		get { return angles; }
		set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
	}

	public Vector3 eulerAngles {
		// Adds the parents' Euler angles axis by axis; Unity composes rotations, which gives other
		// angles once more than one axis turns.
		get { return parent is null ? angles : Sum(parent.eulerAngles, angles); }
	}

	static Vector3 Sum(Vector3 a, Vector3 b)
	{
		Vector3 sum = a + b;
		return new Vector3(Wrap(sum.x), Wrap(sum.y), Wrap(sum.z));
	}

	static float Wrap(float angle)
	{
		angle %= 360;
		return angle < 0 ? angle + 360 : angle;
	}

	public void Rotate(float xAngle, float yAngle, float zAngle)
	{
		localEulerAngles = angles + new Vector3(xAngle, yAngle, zAngle);
	}

	public void Rotate(Vector3 eulers)
	{
		Rotate(eulers.x, eulers.y, eulers.z);
	}

	public Transform GetChild(int index)
	{
		return children[index];
	}

	public Transform FindChild(string name)
	{
		return children.Find(child => child.gameObject.name == name);
	}
}

}
