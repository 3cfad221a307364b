/*
 * Maps hook angles of a reinforcement bar to numeric shape codes and index and sign tables, and
 * reads start and end geometry back from an existing bar group. Each instance is bound at
 * construction to one eRobotRnfCode. Every public method branches on that code first, then on
 * angles of 0, 90, 135 or 180 degrees, a Level2 value or a shape code. The Try methods fill their
 * outputs from fixed tables and return true even when nothing matches, leaving defaults such as
 * shape code 999 and null indices. ReadObservation classifies a RebarGroup by shape code, reads
 * segment angles, lengths and directions through the private helpers, and returns false for an
 * unlisted code.
 */
using System;
using REX.Common.Robot.Reinforcement;
using App.Levels;
using VectorGeometry;
using RebarEntries;
using VectorArrays;
namespace RobotReinforcement
{
	/// <summary>
	/// The only state is the code chosen at construction, and no method writes to it, so one
	/// instance can serve any number of lookups. The tables are written out in full for each code.
	/// Changing one code's entry does not carry over to another code, even where the entries are
	/// currently equal.
	/// </summary>
	internal class ReinforcementRules
	{
		/// <summary>
		/// Converts radians to degrees; it is 180/π to eleven significant digits. ReadStart and
		/// ReadEnd multiply segment angles by it before rounding.
		/// </summary>
		private const double RadiansToDegrees = 57.2957795131;

		/// <summary>
		/// Selects which of the BA, BS and PN tables every method consults. A value other than
		/// these three matches no outer case, so the lookups return their defaults (TryGetStepPlan
		/// then reports segment index 0). ReadObservation then returns true with every output zero.
		/// </summary>
		private eRobotRnfCode _code;

		/// <summary>
		/// Stores the code as given. An unsupported value only shows up later, as default outputs
		/// from the lookups.
		/// </summary>
		public ReinforcementRules(eRobotRnfCode _Code)
		{
			_code = _Code;
		}

		/// <summary>
		/// Picks a shape code, index order, segment index and sign pair for a bar whose start and
		/// end angles are equal, at the given Level2. For BA and PN at every level, and for BS at
		/// High, an entry exists only when startAngle equals endAngle and both are 0, 90, 135 or
		/// 180. Any other pair leaves shapeCode 999, indices null, segmentIndex 3 and factors {1,
		/// 1}. BS at Low, Medium and Critical assigns its entry whatever the angles are.
		/// </summary>
		public bool TryGetStepPlan(int startAngle, int endAngle, Level2 level, bool isReversed, out ushort shapeCode, out int segmentIndex, out int[] indices, out double[] factors)
        {
			// These defaults are what the caller gets when no branch matches. The factors array is
			// allocated anew on every call, so a caller may change it without affecting later
			// calls.
			segmentIndex = 3;
			shapeCode = 999;
			indices = null;
			factors = new double[2] { 1, 1 };
			switch (_code)
			{
				// BA tables. At High the shape depends on the angle and segment index is 2. At Low
				// and Medium the angle picks one of three shapes, with 0 and 90 sharing 500, and
				// segment index stays at the default 3. At Critical every listed angle gives the
				// same 624 entry.
				case eRobotRnfCode.BA:
					switch (level)
					{
						// The High index arrays put position 1 ahead of 0. The five-entry forms
						// mix positions 0 to 2 with the values 100 and 101: at 90 degrees the 100
						// follows 0, at 135 degrees it follows 2.
						case Level2.High:
							if (startAngle == 0 && endAngle == 0)
							{
								shapeCode = 221;
								indices = new int[3]
								{
									1,
									0,
									2
								};
								segmentIndex = 2;
							}
							else if (startAngle == 90 && endAngle == 90)
							{
								shapeCode = 422;
								indices = new int[5]
								{
									1,
									0,
									100,
									2,
									101
								};
								segmentIndex = 2;
							}
							else if (startAngle == 135 && endAngle == 135)
							{
								shapeCode = 429;
								indices = new int[5]
								{
									1,
									0,
									2,
									100,
									101
								};
								segmentIndex = 2;
							}
							else if (startAngle == 180 && endAngle == 180)
							{
								// BA gives the two-entry 400 shape at 180 degrees, whereas PN
								// gives the five-entry 420 shape for the same angle and level.
								shapeCode = 400;
								indices = new int[2]
								{
									1,
									0
								};
								segmentIndex = 2;
							}
							break;
						// Example: BA, Low, 135/135 gives shape 520 with indices {0, 1}, segment
						// index 3 and factors {1, 1}. A mismatched pair such as 90/135 leaves
						// indices null.
						case Level2.Low:
							if (startAngle == 0 && endAngle == 0)
							{
								shapeCode = 500;
								indices = new int[2]
								{
									0,
									1
								};
							}
							else if (startAngle == 90 && endAngle == 90)
							{
								shapeCode = 500;
								indices = new int[2]
								{
									0,
									1
								};
							}
							else if (startAngle == 135 && endAngle == 135)
							{
								shapeCode = 520;
								indices = new int[2]
								{
									0,
									1
								};
							}
							else if (startAngle == 180 && endAngle == 180)
							{
								shapeCode = 522;
								indices = new int[2]
								{
									0,
									1
								};
							}
							break;
						// Medium repeats the Low table exactly for BA. The two branches are
						// separate copies, so editing one does not change the other.
						case Level2.Medium:
							if (startAngle == 0 && endAngle == 0)
							{
								shapeCode = 500;
								indices = new int[2]
								{
									0,
									1
								};
							}
							else if (startAngle == 90 && endAngle == 90)
							{
								shapeCode = 500;
								indices = new int[2]
								{
									0,
									1
								};
							}
							else if (startAngle == 135 && endAngle == 135)
							{
								shapeCode = 520;
								indices = new int[2]
								{
									0,
									1
								};
							}
							else if (startAngle == 180 && endAngle == 180)
							{
								shapeCode = 522;
								indices = new int[2]
								{
									0,
									1
								};
							}
							break;
						// Critical returns shape 624 with all five positions in natural order,
						// segment index 4 and factors {1, -1} for each of the four listed angles.
						// An unlisted or mismatched pair still falls back to the defaults.
						case Level2.Critical:
							if (startAngle == 0 && endAngle == 0)
							{
								shapeCode = 624;
								indices = new int[5]
								{
									0,
									1,
									2,
									3,
									4
								};
								segmentIndex = 4;
								factors = new double[2]
								{
									1,
									-1
								};
							}
							else if (startAngle == 90 && endAngle == 90)
							{
								shapeCode = 624;
								indices = new int[5]
								{
									0,
									1,
									2,
									3,
									4
								};
								segmentIndex = 4;
								factors = new double[2]
								{
									1,
									-1
								};
							}
							else if (startAngle == 135 && endAngle == 135)
							{
								shapeCode = 624;
								indices = new int[5]
								{
									0,
									1,
									2,
									3,
									4
								};
								segmentIndex = 4;
								factors = new double[2]
								{
									1,
									-1
								};
							}
							else if (startAngle == 180 && endAngle == 180)
							{
								shapeCode = 624;
								indices = new int[5]
								{
									0,
									1,
									2,
									3,
									4
								};
								segmentIndex = 4;
								factors = new double[2]
								{
									1,
									-1
								};
							}
							break;
					}
					break;
				// BS tables. Only High looks at the angles. Low, Medium and Critical assign their
				// entry for any angle pair, so these three branches never leave indices null.
				case eRobotRnfCode.BS:
					switch (level)
					{
						case Level2.High:
							if (startAngle == 0 && endAngle == 0)
							{
								shapeCode = 38;
								indices = new int[3]
								{
									1,
									0,
									2
								};
								segmentIndex = 2;
							}
							else if (startAngle == 90 && endAngle == 90)
							{
								// At High, 90 and 135 share shape 55 with the same index order,
								// while 0 and 180 each have their own shape.
								shapeCode = 55;
								indices = new int[5]
								{
									1,
									0,
									100,
									2,
									101
								};
								segmentIndex = 2;
							}
							else if (startAngle == 135 && endAngle == 135)
							{
								shapeCode = 55;
								indices = new int[5]
								{
									1,
									0,
									100,
									2,
									101
								};
								segmentIndex = 2;
							}
							else if (startAngle == 180 && endAngle == 180)
							{
								shapeCode = 72;
								indices = new int[2]
								{
									1,
									0
								};
								segmentIndex = 2;
							}
							break;
						case Level2.Low:
							shapeCode = 60;
							indices = new int[2]
							{
								0,
								1
							};
							break;
						case Level2.Medium:
							shapeCode = 60;
							indices = new int[2]
							{
								0,
								1
							};
							break;
						// Critical reorders the first three positions as 2, 1, 0 and sets segment
						// index 3, which equals the default.
						case Level2.Critical:
							shapeCode = 55;
							indices = new int[5]
							{
								2,
								1,
								0,
								3,
								4
							};
							segmentIndex = 3;
							break;
					}
					break;
				// PN tables. They match BA except at High 180, which gives shape 420 instead of
				// 400. At Low and Medium each index array also gains a third value, 100.
				case eRobotRnfCode.PN:
					switch (level)
					{
						case Level2.High:
							if (startAngle == 0 && endAngle == 0)
							{
								shapeCode = 221;
								indices = new int[3]
								{
									1,
									0,
									2
								};
								segmentIndex = 2;
							}
							else if (startAngle == 90 && endAngle == 90)
							{
								shapeCode = 422;
								indices = new int[5]
								{
									1,
									0,
									100,
									2,
									101
								};
								segmentIndex = 2;
							}
							else if (startAngle == 135 && endAngle == 135)
							{
								shapeCode = 429;
								indices = new int[5]
								{
									1,
									0,
									2,
									100,
									101
								};
								segmentIndex = 2;
							}
							else if (startAngle == 180 && endAngle == 180)
							{
								// Uses the same five-entry order as the 90-degree case, but with
								// shape 420.
								shapeCode = 420;
								indices = new int[5]
								{
									1,
									0,
									100,
									2,
									101
								};
								segmentIndex = 2;
							}
							break;
						// Example: PN, Low, 0/0 gives shape 500, indices {0, 1, 100} and segment
						// index 3.
						case Level2.Low:
							if (startAngle == 0 && endAngle == 0)
							{
								shapeCode = 500;
								indices = new int[3]
								{
									0,
									1,
									100
								};
							}
							else if (startAngle == 90 && endAngle == 90)
							{
								shapeCode = 500;
								indices = new int[3]
								{
									0,
									1,
									100
								};
							}
							else if (startAngle == 135 && endAngle == 135)
							{
								shapeCode = 520;
								indices = new int[3]
								{
									0,
									1,
									100
								};
							}
							else if (startAngle == 180 && endAngle == 180)
							{
								shapeCode = 522;
								indices = new int[3]
								{
									0,
									1,
									100
								};
							}
							break;
						case Level2.Medium:
							if (startAngle == 0 && endAngle == 0)
							{
								shapeCode = 500;
								indices = new int[3]
								{
									0,
									1,
									100
								};
							}
							else if (startAngle == 90 && endAngle == 90)
							{
								shapeCode = 500;
								indices = new int[3]
								{
									0,
									1,
									100
								};
							}
							else if (startAngle == 135 && endAngle == 135)
							{
								shapeCode = 520;
								indices = new int[3]
								{
									0,
									1,
									100
								};
							}
							else if (startAngle == 180 && endAngle == 180)
							{
								shapeCode = 522;
								indices = new int[3]
								{
									0,
									1,
									100
								};
							}
							break;
						// Gives the same 624 entry as BA Critical for each listed angle.
						case Level2.Critical:
							if (startAngle == 0 && endAngle == 0)
							{
								shapeCode = 624;
								indices = new int[5]
								{
									0,
									1,
									2,
									3,
									4
								};
								segmentIndex = 4;
								factors = new double[2]
								{
									1,
									-1
								};
							}
							else if (startAngle == 90 && endAngle == 90)
							{
								shapeCode = 624;
								indices = new int[5]
								{
									0,
									1,
									2,
									3,
									4
								};
								segmentIndex = 4;
								factors = new double[2]
								{
									1,
									-1
								};
							}
							else if (startAngle == 135 && endAngle == 135)
							{
								shapeCode = 624;
								indices = new int[5]
								{
									0,
									1,
									2,
									3,
									4
								};
								segmentIndex = 4;
								factors = new double[2]
								{
									1,
									-1
								};
							}
							else if (startAngle == 180 && endAngle == 180)
							{
								shapeCode = 624;
								indices = new int[5]
								{
									0,
									1,
									2,
									3,
									4
								};
								segmentIndex = 4;
								factors = new double[2]
								{
									1,
									-1
								};
							}
							break;
					}
					break;
				// A code outside BA, BS and PN reports segment index 0 instead of the default 3,
				// with indices still null.
				default:
					shapeCode = 999;
					segmentIndex = 0;
					break;
			}
			// Always true. A caller must test indices for null, or shapeCode for 999, to learn
			// that an angle-dependent branch found no entry.
			return true;
		}

		/// <summary>
		/// Gives a shape code and two dimensions for one angle. dimensions[0] is length, plus
		/// extension for BA and BS but not for PN, and dimensions[1] is width. ReadObservation
		/// lists every code written here under the same code. It reads nothing from 800 and 9930,
		/// and for 8001, 8002, 9931 and 9932 it reads both ends along negative Y.
		/// </summary>
		public bool TryGetStepVector(int angle, double length, double extension, double width, out ushort shapeCode, out double[] dimensions)
		{
			shapeCode = 999;
			// An angle outside 0, 90, 135 and 180 leaves shapeCode 999 and both dimensions at 0,
			// and the method still returns true.
			dimensions = new double[2];
			switch (_code)
			{
				case eRobotRnfCode.PN:
					switch (angle)
					{
						case 0:
							shapeCode = 800;
							dimensions[0] = length;
							dimensions[1] = width;
							break;
						case 90:
							shapeCode = 8001;
							dimensions[0] = length;
							dimensions[1] = width;
							break;
						// 135 and 180 map to the same shape, 8002. Only 0 and 90 have codes of
						// their own.
						case 135:
							shapeCode = 8002;
							dimensions[0] = length;
							dimensions[1] = width;
							break;
						case 180:
							shapeCode = 8002;
							dimensions[0] = length;
							dimensions[1] = width;
							break;
					}
					break;
				// Example: angle 90, length 1200, extension 150 and width 300 give shape 8001 and
				// dimensions {1350, 300}. PN with the same inputs gives {1200, 300}.
				case eRobotRnfCode.BA:
					switch (angle)
					{
						case 0:
							shapeCode = 800;
							dimensions[0] = length + extension;
							dimensions[1] = width;
							break;
						case 90:
							shapeCode = 8001;
							dimensions[0] = length + extension;
							dimensions[1] = width;
							break;
						case 135:
							shapeCode = 8002;
							dimensions[0] = length + extension;
							dimensions[1] = width;
							break;
						case 180:
							shapeCode = 8002;
							dimensions[0] = length + extension;
							dimensions[1] = width;
							break;
					}
					break;
				// BS uses its own 993x codes but the same length-plus-extension rule, and 135 and
				// 180 again share a code.
				case eRobotRnfCode.BS:
					switch (angle)
					{
						case 0:
							shapeCode = 9930;
							dimensions[0] = length + extension;
							dimensions[1] = width;
							break;
						case 90:
							shapeCode = 9931;
							dimensions[0] = length + extension;
							dimensions[1] = width;
							break;
						case 135:
							shapeCode = 9932;
							dimensions[0] = length + extension;
							dimensions[1] = width;
							break;
						case 180:
							shapeCode = 9932;
							dimensions[0] = length + extension;
							dimensions[1] = width;
							break;
					}
					break;
			}
			// Always true, as in the other lookups.
			return true;
		}

		/// <summary>
		/// Gives the shape code, index order and sign pair for a bar from the combination of its
		/// start and end angles, each 0, 90, 135 or 180. segmentIndex is always 0 and factors[1] is
		/// always 1; only factors[0] changes. For BA and PN, factors[0] is -1 exactly when
		/// startAngle is less than endAngle. BS follows the same rule except for the 90/135 pair.
		/// Any angle outside the four leaves shapeCode 999 and indices null.
		/// </summary>
		public bool TryGetEndIndices(int startAngle, int endAngle, out ushort shapeCode, out int segmentIndex, out int[] indices, out double[] factors)
		{
			segmentIndex = 0;
			shapeCode = 999;
			indices = null;
			factors = new double[2] { 1, 1 };
			switch (_code)
			{
				case eRobotRnfCode.BA:
					switch (startAngle)
					{
						case 0:
							switch (endAngle)
							{
								// new int[1] holds a single 0, so every single-entry case returns
								// indices {0}. ReadObservation reads nothing from shape 0.
								case 0:
									shapeCode = 0;
									indices = new int[1];
									break;
								// Mirror pairs share a shape code but differ in indices and sign.
								// 0/90 gives {0, 101} with factors[0] = -1, while 90/0 gives {0,
								// 100} with factors {1, 1}.
								case 90:
									shapeCode = 104;
									indices = new int[2]
									{
										0,
										101
									};
									factors[0] = -1;
									break;
								case 135:
									shapeCode = 102;
									indices = new int[1];
									factors[0] = -1;
									break;
								case 180:
									shapeCode = 120;
									indices = new int[2]
									{
										0,
										101
									};
									factors[0] = -1;
									break;
							}
							break;
						case 90:
							switch (endAngle)
							{
								case 0:
									shapeCode = 104;
									indices = new int[2]
									{
										0,
										100
									};
									break;
								case 90:
									shapeCode = 221;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									break;
								// Where both 100 and 101 appear, the start-below-end pair usually
								// lists 101 first and its mirror lists 100 first: 90/135 gives {0,
								// 101, 100} and 135/90 gives {0, 100, 101}. 135/180 keeps {0, 100,
								// 101} and only flips the sign.
								case 135:
									shapeCode = 222;
									indices = new int[3]
									{
										0,
										101,
										100
									};
									factors[0] = -1;
									break;
								case 180:
									shapeCode = 224;
									indices = new int[3]
									{
										0,
										101,
										100
									};
									factors[0] = -1;
									break;
							}
							break;
						case 135:
							switch (endAngle)
							{
								case 0:
									shapeCode = 102;
									indices = new int[1];
									break;
								case 90:
									shapeCode = 222;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									break;
								case 135:
									shapeCode = 202;
									indices = new int[1];
									break;
								case 180:
									shapeCode = 223;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									factors[0] = -1;
									break;
							}
							break;
						// BA 180/0 uses shape 103 with {0}, unlike 0/180, which uses 120 with {0,
						// 101}.
						case 180:
							switch (endAngle)
							{
								case 0:
									shapeCode = 103;
									indices = new int[1];
									break;
								case 90:
									shapeCode = 224;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									break;
								case 135:
									shapeCode = 223;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									break;
								case 180:
									shapeCode = 220;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									break;
							}
							break;
					}
					break;
				// BS tables. 0/135 uses shape 37 like 0/90, but with indices {1, 0} instead of {0,
				// 100}.
				case eRobotRnfCode.BS:
					switch (startAngle)
					{
						case 0:
							switch (endAngle)
							{
								case 0:
									shapeCode = 20;
									indices = new int[1];
									break;
								case 90:
									shapeCode = 37;
									indices = new int[2]
									{
										0,
										100
									};
									factors[0] = -1;
									break;
								case 135:
									shapeCode = 37;
									indices = new int[2]
									{
										1,
										0
									};
									factors[0] = -1;
									break;
								case 180:
									shapeCode = 39;
									indices = new int[2]
									{
										0,
										101
									};
									factors[0] = -1;
									break;
							}
							break;
						case 90:
							switch (endAngle)
							{
								case 0:
									shapeCode = 37;
									indices = new int[2]
									{
										0,
										100
									};
									break;
								// Any pair of 90 and 135 gives shape 35 with {0} and factors {1,
								// 1}. So 90/135 carries no negative sign even though its start
								// angle is the smaller one.
								case 90:
									shapeCode = 35;
									indices = new int[1];
									break;
								case 135:
									shapeCode = 35;
									indices = new int[1];
									break;
								case 180:
									shapeCode = 85;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									factors[0] = -1;
									break;
							}
							break;
						case 135:
							switch (endAngle)
							{
								case 0:
									shapeCode = 37;
									indices = new int[2]
									{
										0,
										100
									};
									break;
								case 90:
									shapeCode = 35;
									indices = new int[1];
									break;
								case 135:
									shapeCode = 35;
									indices = new int[1];
									break;
								case 180:
									shapeCode = 85;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									factors[0] = -1;
									break;
							}
							break;
						case 180:
							switch (endAngle)
							{
								case 0:
									shapeCode = 39;
									indices = new int[2]
									{
										0,
										100
									};
									break;
								case 90:
									shapeCode = 85;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									break;
								case 135:
									shapeCode = 85;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									break;
								case 180:
									// BS 180/180 uses shape 33 with a single index, unlike BA and
									// PN, which use 220 with three.
									shapeCode = 33;
									indices = new int[1];
									break;
							}
							break;
					}
					break;
				// PN matches BA except at 0/135, 135/0, 135/135 and 180/0, where BA uses a single
				// index. Here 0/135 and 135/0 become shape 105 with {0, 101} and {0, 100}, 135/135
				// keeps 202 but with three indices, and 180/0 becomes 120 with {0, 100}.
				case eRobotRnfCode.PN:
					switch (startAngle)
					{
						case 0:
							switch (endAngle)
							{
								case 0:
									shapeCode = 0;
									indices = new int[1];
									break;
								case 90:
									shapeCode = 104;
									indices = new int[2]
									{
										0,
										101
									};
									factors[0] = -1;
									break;
								case 135:
									shapeCode = 105;
									indices = new int[2]
									{
										0,
										101
									};
									factors[0] = -1;
									break;
								case 180:
									shapeCode = 120;
									indices = new int[2]
									{
										0,
										101
									};
									factors[0] = -1;
									break;
							}
							break;
						case 90:
							switch (endAngle)
							{
								case 0:
									shapeCode = 104;
									indices = new int[2]
									{
										0,
										100
									};
									break;
								case 90:
									shapeCode = 221;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									break;
								case 135:
									shapeCode = 222;
									indices = new int[3]
									{
										0,
										101,
										100
									};
									factors[0] = -1;
									break;
								case 180:
									shapeCode = 224;
									indices = new int[3]
									{
										0,
										101,
										100
									};
									factors[0] = -1;
									break;
							}
							break;
						case 135:
							switch (endAngle)
							{
								case 0:
									shapeCode = 105;
									indices = new int[2]
									{
										0,
										100
									};
									break;
								case 90:
									shapeCode = 222;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									break;
								case 135:
									shapeCode = 202;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									break;
								case 180:
									shapeCode = 223;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									factors[0] = -1;
									break;
							}
							break;
						case 180:
							switch (endAngle)
							{
								case 0:
									shapeCode = 120;
									indices = new int[2]
									{
										0,
										100
									};
									break;
								case 90:
									shapeCode = 224;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									break;
								case 135:
									shapeCode = 223;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									break;
								case 180:
									shapeCode = 220;
									indices = new int[3]
									{
										0,
										100,
										101
									};
									break;
							}
							break;
					}
					break;
			}
			return true;
		}

		/// <summary>
		/// The choice depends only on startAngle. Each matched case sets factors[1] to -1 and
		/// leaves factors[0] at 1. The PN and BA shapes and index orders equal the PN High entries
		/// of TryGetStepPlan, but with segment index 1 instead of 2. Any other start angle leaves
		/// shape 999, indices null, segment index 0 and factors {1, 1}.
		/// </summary>
		public bool TryGetDirectionalIndices(int startAngle, int endAngle, out ushort shapeCode, out int segmentIndex, out int[] indices, out double[] factors)
		{
			segmentIndex = 0;
			shapeCode = 999;
			indices = null;
			factors = new double[2] { 1, 1 };
			switch (_code)
			{
				// PN and BA share one table here. So, unlike TryGetStepPlan, BA at 180 gets shape
				// 420 rather than 400.
				case eRobotRnfCode.PN:
				case eRobotRnfCode.BA:
					switch (startAngle)
					{
						case 0:
							shapeCode = 221;
							indices = new int[3]
							{
								1,
								0,
								2
							};
							segmentIndex = 1;
							factors[1] = -1;
							break;
						case 90:
							shapeCode = 422;
							indices = new int[5]
							{
								1,
								0,
								100,
								2,
								101
							};
							segmentIndex = 1;
							factors[1] = -1;
							break;
						case 135:
							shapeCode = 429;
							indices = new int[5]
							{
								1,
								0,
								2,
								100,
								101
							};
							segmentIndex = 1;
							factors[1] = -1;
							break;
						case 180:
							shapeCode = 420;
							indices = new int[5]
							{
								1,
								0,
								100,
								2,
								101
							};
							segmentIndex = 1;
							factors[1] = -1;
							break;
					}
					break;
				// BS mirrors its High entries from TryGetStepPlan. 90 and 135 keep segment index
				// 2, while 0 and 180 use 1.
				case eRobotRnfCode.BS:
					switch (startAngle)
					{
						case 0:
							shapeCode = 38;
							indices = new int[3]
							{
								1,
								0,
								2
							};
							segmentIndex = 1;
							factors[1] = -1;
							break;
						case 90:
							shapeCode = 55;
							indices = new int[5]
							{
								1,
								0,
								100,
								2,
								101
							};
							segmentIndex = 2;
							factors[1] = -1;
							break;
						case 135:
							shapeCode = 55;
							indices = new int[5]
							{
								1,
								0,
								100,
								2,
								101
							};
							segmentIndex = 2;
							factors[1] = -1;
							break;
						case 180:
							shapeCode = 72;
							indices = new int[2]
							{
								1,
								0
							};
							segmentIndex = 1;
							factors[1] = -1;
							break;
					}
					break;
			}
			return true;
		}

		/// <summary>
		/// Picks shape, indices and signs from an ordered angle pair. The pair is read as
		/// (startAngle, endAngle), or as (endAngle, startAngle) when swap is true. Every matched
		/// case sets segment index 1 and factors[1] to -1, and some also set factors[0] to -1.
		/// Example: PN, start 0, end 135 and no swap give 222 with {1, 101, 0} and factors {-1,
		/// -1}. With swap the pair reads 135/0 and gives 222 with {0, 100, 1} and factors {1, -1}.
		/// </summary>
		public bool TryGetOrientedIndices(int startAngle, int endAngle, bool swap, out ushort shapeCode, out int segmentIndex, out int[] indices, out double[] factors)
		{
			segmentIndex = 0;
			shapeCode = 999;
			indices = null;
			int first;
			int second;
			factors = new double[2] { 1, 1 };
			if (swap)
			{
				// Every matched case below overwrites segmentIndex with 1, so this 2 reaches the
				// caller only when the swapped pair matches no entry.
				segmentIndex = 2;
				first = endAngle;
				second = startAngle;
			}
			else
			{
				first = startAngle;
				second = endAngle;
			}
			switch (_code)
			{
				case eRobotRnfCode.PN:
				case eRobotRnfCode.BA:
					// In the PN/BA table a first angle of 90 always gives shape 104 with {1, 0}.
					// First angles of 135 and 180 also give it unless the second angle is 0. Only
					// a first angle of 0 varies with every second angle.
					switch (first)
					{
						case 0:
							switch (second)
							{
								case 0:
									shapeCode = 104;
									indices = new int[2]
									{
										1,
										0
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
								case 90:
									shapeCode = 221;
									indices = new int[3]
									{
										1,
										0,
										101
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
								// 0/135 and 0/180 are the only PN/BA pairs with both factors
								// negative, and they list 101 ahead of 0.
								case 135:
									shapeCode = 222;
									indices = new int[3]
									{
										1,
										101,
										0
									};
									segmentIndex = 1;
									factors[0] = -1;
									factors[1] = -1;
									break;
								case 180:
									shapeCode = 224;
									indices = new int[3]
									{
										1,
										101,
										0
									};
									segmentIndex = 1;
									factors[0] = -1;
									factors[1] = -1;
									break;
							}
							break;
						case 90:
							switch (second)
							{
								case 0:
									shapeCode = 104;
									indices = new int[2]
									{
										1,
										0
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
								case 90:
									shapeCode = 104;
									indices = new int[2]
									{
										1,
										0
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
								case 135:
									shapeCode = 104;
									indices = new int[2]
									{
										1,
										0
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
								case 180:
									shapeCode = 104;
									indices = new int[2]
									{
										1,
										0
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
							}
							break;
						// 135/0 and 180/0 place index 0 first with 100 next. 0/135 and 0/180
						// instead place 1 first with 101 next.
						case 135:
							switch (second)
							{
								case 0:
									shapeCode = 222;
									indices = new int[3]
									{
										0,
										100,
										1
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
								case 90:
									shapeCode = 104;
									indices = new int[2]
									{
										1,
										0
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
								case 135:
									shapeCode = 104;
									indices = new int[2]
									{
										1,
										0
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
								case 180:
									shapeCode = 104;
									indices = new int[2]
									{
										1,
										0
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
							}
							break;
						case 180:
							switch (second)
							{
								case 0:
									shapeCode = 224;
									indices = new int[3]
									{
										0,
										100,
										1
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
								case 90:
									shapeCode = 104;
									indices = new int[2]
									{
										1,
										0
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
								case 135:
									shapeCode = 104;
									indices = new int[2]
									{
										1,
										0
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
								case 180:
									shapeCode = 104;
									indices = new int[2]
									{
										1,
										0
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
							}
							break;
					}
					break;
				// In the BS table every pair with 90 or 135 first gives shape 52 with {1, 0, 100,
				// 101}. 0/0 gives 37, and 0/180 and 180/0 give 85 with both factors negative.
				case eRobotRnfCode.BS:
					switch (first)
					{
						case 0:
							switch (second)
							{
								case 0:
									shapeCode = 37;
									indices = new int[2]
									{
										1,
										0
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
								case 90:
									shapeCode = 52;
									indices = new int[4]
									{
										1,
										0,
										100,
										101
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
								case 135:
									shapeCode = 52;
									indices = new int[4]
									{
										1,
										0,
										100,
										101
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
								case 180:
									shapeCode = 85;
									indices = new int[3]
									{
										1,
										101,
										0
									};
									segmentIndex = 1;
									factors[0] = -1;
									factors[1] = -1;
									break;
							}
							break;
						case 90:
							switch (second)
							{
								case 0:
								case 90:
								case 135:
								case 180:
									shapeCode = 52;
									indices = new int[4]
									{
										1,
										0,
										100,
										101
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
							}
							break;
						case 135:
							switch (second)
							{
								case 0:
								case 90:
								case 135:
								case 180:
									shapeCode = 52;
									indices = new int[4]
									{
										1,
										0,
										100,
										101
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
							}
							break;
						// A first angle of 180 gives 85 only with a second angle of 0; any other
						// listed second angle falls back to 52.
						case 180:
							switch (second)
							{
								case 0:
									shapeCode = 85;
									indices = new int[3]
									{
										1,
										101,
										0
									};
									segmentIndex = 1;
									factors[0] = -1;
									factors[1] = -1;
									break;
								case 90:
								case 135:
								case 180:
									shapeCode = 52;
									indices = new int[4]
									{
										1,
										0,
										100,
										101
									};
									segmentIndex = 1;
									factors[1] = -1;
									break;
							}
							break;
					}
					break;
			}
			return true;
		}

		/// <summary>
		/// Reads the start of the bar: the bend radius from Segments[1] and the start length from
		/// Segments[0]. The radius is the raw segment value; ReadObservation later subtracts the
		/// diameter when it is positive.
		/// </summary>
		private static void ReadStart(RebarGroup group, out int startAngle, out double bendRadius, out double startLength)
		{
			// The hook angle is taken from the second segment, so this requires a group with at
			// least two segments. The value is rounded to the nearest whole degree: 1.5707 rad
			// * 57.2957795131 = 89.997 becomes 90, which matches the 0/90/135/180 cases
			// used elsewhere.
			startAngle = (int)Math.Round(group.Segments[1].GetAngle() * RadiansToDegrees);
			bendRadius = group.Segments[1].GetBendRadius();
			startLength = group.Segments[0].GetLength();
		}

		/// <summary>
		/// Reads the rounded angle and the length of the last segment. For a two-segment group the
		/// last segment is Segments[1], so endAngle then equals the startAngle that ReadStart
		/// reports. A negative result is folded to its absolute value later in ReadObservation.
		/// </summary>
		private static void ReadEnd(RebarGroup group, out int endAngle, out double endLength)
		{
			endAngle = (int)Math.Round(group.Segments[group.Segments.Count - 1].GetAngle() * RadiansToDegrees);
			endLength = group.Segments[group.Segments.Count - 1].GetLength();
		}

		/// <summary>
		/// Copies the group's Z direction into a new array, scaled by sign, which is +1 or -1 at
		/// every call site. The vector is fetched once per component and is not normalized here, so
		/// most callers pass the result through Normalize.
		/// </summary>
		private static double[] GetZDirection(RebarGroup group, double sign)
		{
			return new double[3]
			{
				sign * group.GetDirectionZVector().GetX(),
				sign * group.GetDirectionZVector().GetY(),
				sign * group.GetDirectionZVector().GetZ()
			};
		}

		/// <summary>
		/// Works like GetZDirection, but for the group's Y direction.
		/// </summary>
		private static double[] GetYDirection(RebarGroup group, double sign)
		{
			return new double[3]
			{
				sign * group.GetDirectionYVector().GetX(),
				sign * group.GetDirectionYVector().GetY(),
				sign * group.GetDirectionYVector().GetZ()
			};
		}

		/// <summary>
		/// Classifies a group by its shape code under the current code and reads whatever end data
		/// that shape carries. category ranges from 0 to 4, and flag is true only for the shapes
		/// that set it. A listed shape fills only some outputs; the rest keep the zero values set
		/// first, so a shape with no start read reports startAngle 0 and a zero direction. An
		/// unlisted shape code returns false at once, skipping the radius and angle adjustments at
		/// the end.
		/// </summary>
		public bool ReadObservation(RebarGroup group, out int startAngle, out int endAngle, out double startLength, out double endLength, out double bendRadius, out double[] startDirection, out double[] endDirection, out int category, out bool flag)
		{
			// VectorMath supplies the Normalize calls used below.
			VectorMath vectorGeometry = new VectorMath();
			VectorArrayMath vectorArrayMath = new VectorArrayMath();
			// Every output gets a zero default up front, so each case below sets only what its
			// shape provides.
			category = 0;
			startAngle = 0;
			endAngle = 0;
			startLength = 0.0;
			endLength = 0.0;
			bendRadius = 0.0;
			startDirection = new double[3];
			endDirection = new double[3];
			flag = false;
			// Each code has its own shape-code table, and the same shape code can be handled
			// differently under different codes. For example, 430 is category 2 for BA and PN but
			// category 1 for BS.
			switch (_code)
			{
				case eRobotRnfCode.BA:
					switch (group.GetShapeCode())
					{
						// Shapes with nothing to read: every output stays zero and category stays
						// 0. 800 is the shape TryGetStepVector gives BA at angle 0.
						case 0:
						case 800:
							break;
						// Start-only shapes get category 1, plus the start angle, radius and
						// length from ReadStart and a unit start direction along +Z. The end
						// outputs stay zero.
						case 101:
						case 102:
						case 103:
						case 120:
						case 223:
						case 224:
						case 21120:
						case 21220:
						case 21223:
						case 21224:
						case 22120:
						case 22220:
						case 22223:
						case 22224:
							category = 1;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						// These shapes are read for their bend radius alone, taken from
						// Segments[1], so angles, lengths and directions stay zero. The
						// radius-only groups that follow differ only in the category they assign.
						case 104:
						case 105:
						case 221:
						case 222:
						case 233:
						case 234:
						case 326:
						case 332:
						case 426:
						case 2210:
						case 4241:
						case 21104:
						case 21105:
						case 21202:
						case 21221:
						case 21222:
						case 23104:
						case 23105:
						case 23120:
						case 23202:
						case 23220:
						case 23221:
						case 23222:
						case 23223:
						case 23224:
							category = 1;
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						// Radius only, with category left at 0.
						case 333:
						case 4240:
						case 21000:
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						// Category 2, radius only. 422 and 429 are shapes that TryGetStepPlan
						// gives BA at High.
						case 421:
						case 422:
						case 428:
						case 429:
						case 430:
						case 525:
						case 526:
						case 527:
						case 22000:
							category = 2;
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						// Category 3, radius only.
						case 330:
						case 331:
						case 334:
						case 621:
						case 22104:
						case 22105:
						case 22202:
						case 22221:
						case 22222:
						case 24104:
						case 24105:
						case 24120:
						case 24202:
						case 24220:
						case 24221:
						case 24222:
						case 24223:
						case 24224:
							category = 3;
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						// Category 4, radius only.
						case 335:
						case 6210:
						case 6211:
							category = 4;
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						// Radius only; category 0 is assigned explicitly.
						case 5340:
							category = 0;
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						// endDirection is assigned the same array as startDirection. Both outputs
						// then refer to one array, and a change through either is visible through
						// the other. The next group builds a second normalized array instead.
						case 200:
							category = 1;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = startDirection;
							break;
						// Both ends are read, and both directions lie along +Z as two separately
						// normalized arrays. 624 is the shape TryGetStepPlan returns for BA at
						// Critical.
						case 201:
						case 202:
						case 203:
						case 220:
						case 624:
							category = 1;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						// Same reads as the group above, but with category 0.
						case 534:
						case 535:
							category = 0;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						// The end direction is the start direction reversed: +Z at the start, -Z
						// at the end. Assigning false to flag repeats its default.
						case 300:
							category = 1;
							flag = false;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, -1.0));
							break;
						// Reads the end and the first segment's length but not the start angle, so
						// startAngle and startDirection stay zero. endDirection is the +Z vector
						// without normalization.
						case 329:
							category = 0;
							bendRadius = group.Segments[1].GetBendRadius();
							ReadEnd(group, out endAngle, out endLength);
							startLength = group.Segments[0].GetLength();
							endDirection = GetZDirection(group, 1.0);
							break;
						// Both ends point along the group's Y axis in opposite senses: +Y at the
						// start, -Y at the end.
						case 400:
						case 420:
							category = 2;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetYDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							break;
						// Start along +Y, end along -Z. Apart from 529, these are the only BA
						// shapes with flag true. 500, 520 and 522 are also what TryGetStepPlan
						// returns for BA at Low and Medium.
						case 500:
						case 520:
						case 521:
						case 522:
						case 524:
							category = 2;
							flag = true;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetYDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, -1.0));
							break;
						// 528 reverses the senses of the 500 group: start along -Y, end along +Z,
						// and flag stays false. Its start direction is the -Y vector without
						// normalization.
						case 528:
							category = 2;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = GetYDirection(group, -1.0);
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						case 529:
							category = 2;
							flag = true;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						// End-only read with category 2. The radius comes from Segments[1]
						// directly rather than through ReadStart, so startAngle and startLength
						// stay 0.
						case 533:
							category = 2;
							bendRadius = group.Segments[1].GetBendRadius();
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						// Category 4, with the start along -Y and the end along -Z.
						case 720:
						case 7200:
							category = 4;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, -1.0));
							break;
						// These are the shapes TryGetStepVector gives BA at 90, 135 and 180
						// degrees. Both ends point along -Y, as the same normalized vector
						// computed twice.
						case 8001:
						case 8002:
							category = 1;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							break;
						// Unlisted shape: reports failure with every output still at its zero
						// default.
						default:
							return false;
					}
					break;
				// BS classification. It shares the five-digit start-only and radius-only groups
				// with BA and PN, but uses its own two-digit and 99xx codes for the rest.
				case eRobotRnfCode.BS:
					switch (group.GetShapeCode())
					{
						// 9930 is the code TryGetStepVector gives BS at angle 0; nothing is read
						// from it here.
						case 20:
						case 9930:
							break;
						case 32:
						case 34:
						case 39:
						case 85:
						case 21120:
						case 21220:
						case 21223:
						case 21224:
						case 22120:
						case 22220:
						case 22223:
						case 22224:
							category = 1;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						// 33 reads both ends along +Z as two separate normalized arrays.
						case 33:
							category = 1;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						// As in BA case 200, endDirection refers to the same array as
						// startDirection.
						case 35:
							category = 1;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = startDirection;
							break;
						case 37:
						case 38:
						case 430:
						case 9960:
						case 9961:
						case 9962:
						case 21104:
						case 21105:
						case 21202:
						case 21221:
						case 21222:
						case 23104:
						case 23105:
						case 23120:
						case 23202:
						case 23220:
						case 23221:
						case 23222:
						case 23223:
						case 23224:
							category = 1;
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						// 43 and 21000 read the radius but keep category 0.
						case 43:
						case 21000:
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						case 52:
						case 53:
						case 55:
						case 9910:
						case 9911:
						case 9913:
						case 9920:
						case 22000:
							category = 2;
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						case 22104:
						case 22105:
						case 22202:
						case 22221:
						case 22222:
						case 24104:
						case 24105:
						case 24120:
						case 24202:
						case 24220:
						case 24221:
						case 24222:
						case 24223:
						case 24224:
							category = 3;
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						// Start along +Y, end along -Z, flag true. 60 is what TryGetStepPlan gives
						// BS at Low and Medium.
						case 60:
						case 9912:
						case 9921:
							category = 2;
							flag = true;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetYDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, -1.0));
							break;
						// 72 is the BS High 180 shape from TryGetStepPlan; its ends point along +Y
						// and -Y.
						case 72:
							category = 2;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetYDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							break;
						// End-only read: startAngle, startLength and bendRadius stay 0, and the
						// end direction is the -Y vector without normalization.
						case 73:
							category = 2;
							ReadEnd(group, out endAngle, out endLength);
							endDirection = GetYDirection(group, -1.0);
							break;
						// 74 reads both ends, both along +Z, with category 2.
						case 74:
							category = 2;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						// Start along +Z, end along -Z without normalization.
						case 81:
							category = 1;
							flag = false;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = GetZDirection(group, -1.0);
							break;
						// 9900 and 9901 read both ends along +Z but keep category 0.
						case 9900:
						case 9901:
							category = 0;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						// These are the shapes TryGetStepVector gives BS at 90, 135 and 180
						// degrees; both ends point along -Y.
						case 9931:
						case 9932:
							category = 1;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							break;
						// Category 4, with start along -Y and end along -Z, the same directions as
						// BA 720.
						case 9950:
						case 9951:
							category = 4;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, -1.0));
							break;
						default:
							return false;
					}
					break;
				// PN classification. It follows BA for most codes, but 202 and 624 are radius-only
				// here while BA reads both of their ends, and 420 and 428 have cases of their own.
				// Codes such as 102, 103 and 400 that BA lists are absent here and return false.
				case eRobotRnfCode.PN:
					switch (group.GetShapeCode())
					{
						case 0:
						case 800:
							break;
						case 101:
						case 120:
						case 223:
						case 224:
						case 21120:
						case 21220:
						case 21223:
						case 21224:
						case 22120:
						case 22220:
						case 22223:
						case 22224:
							category = 1;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						case 104:
						case 105:
						case 202:
						case 221:
						case 222:
						case 624:
						case 2210:
						case 4241:
						case 21104:
						case 21105:
						case 21202:
						case 21221:
						case 21222:
						case 23104:
						case 23105:
						case 23120:
						case 23202:
						case 23220:
						case 23221:
						case 23222:
						case 23223:
						case 23224:
							category = 1;
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						case 4240:
						case 21000:
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						case 421:
						case 422:
						case 429:
						case 430:
						case 525:
						case 526:
						case 527:
						case 22000:
							category = 2;
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						case 621:
						case 22104:
						case 22105:
						case 22202:
						case 22221:
						case 22222:
						case 24104:
						case 24105:
						case 24120:
						case 24202:
						case 24220:
						case 24221:
						case 24222:
						case 24223:
						case 24224:
							category = 3;
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						case 6210:
						case 6211:
							category = 4;
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						case 5340:
							category = 0;
							bendRadius = group.Segments[1].GetBendRadius();
							break;
						case 220:
							category = 1;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						// PN 300 ends along -Z like BA 300, but here the end vector is used as
						// returned, without Normalize.
						case 300:
							category = 1;
							flag = false;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = GetZDirection(group, -1.0);
							break;
						// Same reads and directions as BA 400 and 420: +Y at the start, -Y at the
						// end.
						case 420:
							category = 2;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetYDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							break;
						// 428 is end-only for PN: the end reads along -Y, and the start outputs,
						// bend radius included, stay zero.
						case 428:
							category = 2;
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							break;
						case 500:
						case 520:
						case 521:
						case 522:
						case 524:
							category = 2;
							flag = true;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetYDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, -1.0));
							break;
						case 528:
							category = 2;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						case 529:
							category = 2;
							flag = true;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						case 533:
							category = 2;
							bendRadius = group.Segments[1].GetBendRadius();
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						case 534:
						case 535:
							category = 0;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, 1.0));
							break;
						case 720:
						case 7200:
							category = 4;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetZDirection(group, -1.0));
							break;
						case 8001:
						case 8002:
							category = 1;
							ReadStart(group, out startAngle, out bendRadius, out startLength);
							startDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							ReadEnd(group, out endAngle, out endLength);
							endDirection = vectorGeometry.Normalize(GetYDirection(group, -1.0));
							break;
						default:
							return false;
					}
					break;
			}
			// Reduces the segment bend radius by the bar diameter. A zero radius, as for shapes
			// that read none, stays zero rather than going negative. Example: radius 48 with
			// diameter 12 gives 36.
			if (bendRadius > 0.0)
			{
				bendRadius -= group.GetDiameter();
			}
			// A negative rounded angle such as -90 becomes 90, matching the positive angles the
			// lookup tables accept.
			if (startAngle < 0)
			{
				startAngle = Math.Abs(startAngle);
			}
			if (endAngle < 0)
			{
				endAngle = Math.Abs(endAngle);
			}
			// True for every listed shape, and also for a code outside BA, BS and PN.
			return true;
		}
	}
}
