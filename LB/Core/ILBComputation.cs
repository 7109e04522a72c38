/*
 * Declares how a simulation run is controlled: flag enums that choose the model and code variant,
 * and an interface to start an LBGK or MRT run, pause, resume or stop it, and pass it new geometry
 * matrices.
 */
using System;

using FlowSim.Geometries;

namespace FlowSim.LB.Core
{
    [Flags]
    public enum SimModelFlags
    {
        LBGK = 0x1,
        MRT = 0x2
    }

    /// <summary>
    /// Each value is its own bit, so variants can be combined with bitwise OR.
    /// </summary>
    [Flags]
    public enum SimCodeFlags
    {
        MCUnsafe = 0x1,
        UnsafeRect = 0x2,
        SafeJagged = 0x4,
        SafeRect = 0x8,
        Remote = 0x10,
        MCNative = 0x20
    }

    public interface ILBComputation
    {
        // declare an event for time steps calculated
        event EventHandler TimeStepsCalculated;

        // methods
        double Nups { get; }
        bool Running { get; }
        bool Paused { get; }
        void RunLBGK();
        void RunMRT();
        void Stop();
        void Pause();
        void Resume();

        void UpdateMatrices(GeoMatrix geoMatrix, GeoMatrix geoMatrixOld);

    }

}
