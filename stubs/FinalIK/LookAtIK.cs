// Stand-in for FinalIK (RootMotion.FinalIK): LookAtIK keeps its solver's target and its enabled state.
namespace RootMotion.FinalIK
{
    public partial class IKSolverLookAt
    {
        public UnityEngine.Transform target;
    }

    public partial class LookAtIK : UnityEngine.MonoBehaviour
    {
        public IKSolverLookAt solver = new IKSolverLookAt();
    }
}
