// Stand-in for the Unity engine's Transform: parent and children, local and world position,
// rotation and scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		// Setting the parent keeps the world position and rotation, as the engine does.
		public Transform parent
		{
			get { return parentTransform; }
			// Only position and rotation are kept: localScale is left as it was, unlike Unity,
			// which also adjusts it to keep the world scale.
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform GetChild(int index) { return children[index]; }
		/// <summary>
		/// Matches only a direct child by exact name, so a path such as a/b finds nothing, unlike
		/// Unity's FindChild.
		/// </summary>
		public Transform FindChild(string name) { return children.Find(c => c.name == name); }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = localPosition + localRotation * Vector3.Scale(localScale, point);
			return parentTransform == null ? p : parentTransform.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = parentTransform == null ? point : parentTransform.InverseTransformPoint(point);
			p = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(Divide(p.x, localScale.x), Divide(p.y, localScale.y), Divide(p.z, localScale.z));
		}

		static float Divide(float a, float b) { return b == 0 ? 0 : a / b; }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
		public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.World ? translation : TransformDirection(translation);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up); }
	}
}
