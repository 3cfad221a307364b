/*
 * Groups the point lists, point arrays and selection states of one profile into a single value.
 */
using System.Collections.Generic;
using App.Models;
using Selection2;

namespace ProfileData
{
  internal struct ProfileCollections
  {
    public List<ComputationState> outerPoints;
    public List<ComputationState> innerPoints;
    public List<ComputationState> cornerPoints;
    public List<ComputationState[]> pointArrays;
    public List<SelectionState> sections;
  }
}
