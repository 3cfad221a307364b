/*
 * Holds a joint's path, state kind and value array.
 */
namespace Robotics.Motion
{
    class JointState
    {
        /********** Notices **********/
        public BarPath Position;
        public App.States.StateKind Kind;
        public double[] Values;

        /********** Methodes **********/

        public JointState()
        {
            Position = default(BarPath);
            Kind = default(App.States.StateKind);
            Values = null;
        }

        /// <summary>
        /// Copies Kind and the Values reference but not Position. Both states then share one array.
        /// </summary>
        public void CopyFrom(JointState a)
        {
            Kind = a.Kind;
            Values = a.Values;
        }
    }
}
