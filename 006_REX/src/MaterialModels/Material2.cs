/*
 * Material model that adds seven mechanical values to MaterialBase. The default constructor resets
 * base and extended state through OnCreate, then sets orientation Member2 and a Poisson ratio of
 * 0.30. The copy constructor takes the extended values plus the base modulus, Poisson ratio, name,
 * orientation and category from another instance. Equality compares the base part first, then each
 * extended value within an absolute tolerance of 0.00001.
 */
using System;
using MaterialTools;
using Orientations;

namespace MaterialModels
{
    internal class Material2 : MaterialBase
    {
        #region Extended definitions

        public double Stiffness;
        public double Density;
        public double Expansion;
        public double Damping;
        public double Yield;
        public double Ductility;
        public double Hardening;

        /// <summary>
        /// Constructor
        /// </summary>
        public Material2() : base()
        {
            // AbstractConcrete parameters
            OnCreate();

            Orientation = OrientationKind.Member2;
            Stiffness = 0;
            Density = 0;
            Expansion = 0;
            Damping = 0;
            Yield = 0;
            Ductility = 0;
            Hardening = 0;
            // Default Poisson ratio for a new material.
            SetPoissonRatio( 0.30 );
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        public Material2( Material2 Material )
        {
            // A null source leaves the extended values at zero and the base part as its default
            // constructor left it; OnCreate is not called on this path.
            if( null != Material )
            {
                Expansion = Material.Expansion;
                Damping = Material.Damping;
                Yield = Material.Yield;
                // Modulus and Poisson ratio are copied through the base accessors, while the
                // extended fields are copied directly.
                SetModulus( Material.GetModulus() );
                SetPoissonRatio( Material.GetPoissonRatio() );
                Density = Material.Density;
                Ductility = Material.Ductility;
                Hardening = Material.Hardening;
                SetName( Material.GetName() );
                Orientation = Material.GetOrientation();
                SetCategory( Material.GetCategory() );
                Stiffness = Material.Stiffness;
            }
        }

        /// <summary>
        /// On create
        /// </summary>
        public override void OnCreate()
        {
            #region Public class method : OnCreate

            base.OnCreate();

            // Deleting variables
            Stiffness = 0;

            Density = 0;
            Expansion = 0;
            Damping = 0;
            Yield = 0;
            Ductility = 0;
            Hardening = 0;

            #endregion Public class method : OnCreate
        }

        /// <summary>
        /// Comparison operator : ==
        /// </summary>
        public static bool operator ==( Material2 a, Material2 b )
        {
            // The base part is compared first through the MaterialBase operator, which the cast
            // selects at compile time; a mismatch there ends the check.
            if( (object)a != null && (object)b != null )
            {
                // materials.
                if( (MaterialBase)a != (MaterialBase)b )
                    return false;

                // mechanical
                if( Math.Abs( a.Stiffness - b.Stiffness ) > 0.00001 )
                    return false;

                // The tolerance is absolute: densities 2500.0 and 2500.000005 differ by 0.000005
                // and count as equal, while 0.0 and 0.00002 do not.
                if( Math.Abs( a.Density - b.Density ) > 0.00001 )
                    return false;

                if( Math.Abs( a.Expansion - b.Expansion ) > 0.00001 )
                    return false;

                if( Math.Abs( a.Damping - b.Damping ) > 0.00001 )
                    return false;

                if( Math.Abs( a.Yield - b.Yield ) > 0.00001 )
                    return false;

                if( Math.Abs( a.Ductility - b.Ductility ) > 0.00001 )
                    return false;

                if( Math.Abs( a.Hardening - b.Hardening ) > 0.00001 )
                    return false;
            }

            // Two nulls fall through to true; exactly one null gives false.
            if( (object)a == null && (object)b != null ) return false;
            if( (object)a != null && (object)b == null ) return false;

            return true;
        }

        /// <summary>
        /// Comparison operator : !=
        /// </summary>
        public static bool operator !=( Material2 a, Material2 b )
        {
            // Defined as the negation of ==, so the same tolerance and null rules apply.
            if( a == b ) return false;
            else return true;
        }
        #endregion Extended definitions
    }
}
