// Stand-in for the first-person controller of Unity's Standard Assets, not the real one: only the speeds that PlayerScript reads and sets.
namespace UnityStandardAssets.Characters.FirstPerson {
	/// <summary>
	/// There is no Update or movement here, unlike the Standard Assets controller.
	/// </summary>
	public class FirstPersonController : UnityEngine.MonoBehaviour {
		public float m_WalkSpeed = 4, m_RunSpeed = 8, m_JumpSpeed = 6;
	}
}
