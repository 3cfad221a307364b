/*
 * Contract the rebar parts implement: reset, recalculate, and write or read binary state.
 */
namespace FootingReinforcement
{
    using System.IO;

    internal interface IRebarComponent
    {
        void ResetFields();

        void Recalculate();

        void WriteState(BinaryWriter Writer);

        void ReadState(BinaryReader Reader);
    }//IRebarComponent
}//FootingReinforcement
