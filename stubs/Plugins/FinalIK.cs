// Stand-in for the FinalIK plug-in: the aim and look-at components keep the IK position they are given; nothing is solved.
using UnityEngine;

namespace RootMotion.FinalIK
{
    public class IKSolver
    {
        public Vector3 IKPosition;
        public void SetIKPosition(Vector3 position) { IKPosition = position; }
        public void Update() { }
    }

    public class AimIK : MonoBehaviour
    {
        public IKSolver solver = new IKSolver();
        public void Disable() { enabled = false; }
    }

    public class LookAtIK : MonoBehaviour
    {
        public IKSolver solver = new IKSolver();
        public void Disable() { enabled = false; }
    }
}
