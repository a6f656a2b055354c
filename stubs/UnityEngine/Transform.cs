// Stand-in for the Unity engine's Transform: position, parent and rotation.
namespace UnityEngine {
	public class Transform : Component {
		/// <summary>
		/// Stored as is here; Unity's world position moves with the parent.
		/// </summary>
		public Vector3 position { get; set; }
		public Transform parent { get; set; }
		public Quaternion localRotation { get; set; } = new Quaternion(0, 0, 0, 1);

		public Quaternion rotation {
			get => parent ? parent.rotation * localRotation : localRotation;
			set => localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value;
		}

		public Vector3 eulerAngles {
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public void Rotate (Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

		public void Rotate (float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
	}
}
