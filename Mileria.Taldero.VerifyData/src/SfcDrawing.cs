/*
 * Aligns and scales the graphic elements of a network for drawing. Both overrides first let
 * PcsXmlDrawingBase handle the network, then walk seven element collections in the same order:
 * steps, action blocks, transitions, selection divergences and convergences, and simultaneous
 * divergences and convergences. Each element's position is aligned to an offset or scaled by a
 * factor, its size is recomputed the same way, and every point on its incoming connections gets
 * the same treatment, so connection lines stay attached to their elements.
 */
using System;
using System.Windows.Forms;

using Mileria.Taldero.VerifyData.PcsXml.IF;
using Mileria.Taldero.VerifyData.SfcDraw;

namespace Mileria.Taldero.VerifyData
{
	#region SfcDrawing

	/// <summary>
	/// Drawing class for step-and-transition networks. It reuses the base class's drawing pipeline
	/// and extends the base class's alignment and zoom steps to cover its own element kinds.
	/// </summary>
	internal class SfcDrawing : PcsXmlDrawingBase
	{
		/// <summary>
		/// The manager is handed to the base as a PcsXmlVerifyImageManager, and each instance gets
		/// its own new DrawSfcParts as the parts drawer.
		/// </summary>
		public SfcDrawing(SfcVerifyImageManager manager)
			: base((PcsXmlVerifyImageManager)manager, new DrawSfcParts())
		{
		}

		#region For Draw All Graphic Object

		/// <summary>
		/// Places every element and connection point relative to the given origin. The base
		/// implementation runs first with the offsets it was given.
		/// </summary>
		protected override void SetNetworkAlignedPosition(NetworkIF network, int offsetX, int offsetY)
		{
			base.SetNetworkAlignedPosition(network, offsetX, offsetY);

			// These are local copies, so the base call above and the caller still see the original
			// values. Only this class's elements get the extra 3 on each axis; for example, (10,
			// 20) becomes (13, 23).
			offsetX += 3;
			offsetY += 3;

			// Step
			foreach (StepIF step in network.Steps)
			{
				// The position is aligned before the size is recomputed, and the same order is
				// kept for every element kind below.
				step.Position.SetAlignedPosition(offsetX, offsetY);
				step.SetAlignedSize();

				// A step whose input point or connection list is null is still placed and sized.
				// Only the walk over its connection points is skipped.
				if (step.ConnectionPointIn != null && step.ConnectionPointIn.Connections != null)
				{
					foreach (ConnectionIF connection in step.ConnectionPointIn.Connections)
					{
						foreach (PositionIF pos in connection.Positions)
						{
							pos.SetAlignedPosition(offsetX, offsetY);
						}
					}
				}
			}

			// ActionBlock
			foreach (ActionBlockIF actionBlock in network.ActionBlocks)
			{
				actionBlock.Position.SetAlignedPosition(offsetX, offsetY);
				actionBlock.SetAlignedSize();

				if (actionBlock.ConnectionPointIn != null && actionBlock.ConnectionPointIn.Connections != null)
				{
					foreach (ConnectionIF connection in actionBlock.ConnectionPointIn.Connections)
					{
						foreach (PositionIF pos in connection.Positions)
						{
							pos.SetAlignedPosition(offsetX, offsetY);
						}
					}
				}
			}

			// Transition
			foreach (TransitionIF transition in network.Transitions)
			{
				transition.Position.SetAlignedPosition(offsetX, offsetY);
				transition.SetAlignedSize();

				if (transition.ConnectionPointIn != null && transition.ConnectionPointIn.Connections != null)
				{
					foreach (ConnectionIF connection in transition.ConnectionPointIn.Connections)
					{
						foreach (PositionIF pos in connection.Positions)
						{
							pos.SetAlignedPosition(offsetX, offsetY);
						}
					}
				}

				// A transition has two incoming sides, its own input and its condition's input.
				// Points on both are aligned so that condition wiring moves with the transition.
				if (transition.Condition != null && transition.Condition.ConnectionPointIn != null
					&& transition.Condition.ConnectionPointIn.Connections != null)
				{
					foreach (ConnectionIF connection in transition.Condition.ConnectionPointIn.Connections)
					{
						foreach (PositionIF pos in connection.Positions)
						{
							pos.SetAlignedPosition(offsetX, offsetY);
						}
					}
				}
			}

			// SelectionDivergence
			foreach (SelectionDivergenceIF divergence in network.SelectionDivergences)
			{
				divergence.Position.SetAlignedPosition(offsetX, offsetY);
				divergence.SetAlignedSize();

				if (divergence.ConnectionPointIn != null && divergence.ConnectionPointIn.Connections != null)
				{
					foreach (ConnectionIF connection in divergence.ConnectionPointIn.Connections)
					{
						foreach (PositionIF pos in connection.Positions)
						{
							pos.SetAlignedPosition(offsetX, offsetY);
						}
					}
				}
			}

			// SelectionMerge
			foreach (SelectionConvergenceIF convergence in network.SelectionConvergences)
			{
				convergence.Position.SetAlignedPosition(offsetX, offsetY);
				convergence.SetAlignedSize();

				// Convergences have a list of input points rather than one. An input point with no
				// connection list is passed over, and the others are still aligned.
				if (convergence.ConnectionPointIns.Count != 0)
				{
					foreach (ConnectionPointInIF connectionPoint in convergence.ConnectionPointIns)
					{
						if (connectionPoint.Connections == null) continue;
						foreach (ConnectionIF connection in connectionPoint.Connections)
						{
							foreach (PositionIF pos in connection.Positions)
							{
								pos.SetAlignedPosition(offsetX, offsetY);
							}
						}
					}
				}
			}

			// SimultaneousDivergence
			foreach (SimultaneousDivergenceIF divergence in network.SimultaneousDivergences)
			{
				divergence.Position.SetAlignedPosition(offsetX, offsetY);
				divergence.SetAlignedSize();

				if (divergence.ConnectionPointIn != null && divergence.ConnectionPointIn.Connections != null)
				{
					foreach (ConnectionIF connection in divergence.ConnectionPointIn.Connections)
					{
						foreach (PositionIF pos in connection.Positions)
						{
							pos.SetAlignedPosition(offsetX, offsetY);
						}
					}
				}
			}

			// SimultaneousMerge
			foreach (SimultaneousConvergenceIF convergence in network.SimultaneousConvergences)
			{
				convergence.Position.SetAlignedPosition(offsetX, offsetY);
				convergence.SetAlignedSize();

				if (convergence.ConnectionPointIns.Count != 0)
				{
					foreach (ConnectionPointInIF connectionPoint in convergence.ConnectionPointIns)
					{
						if (connectionPoint.Connections == null) continue;
						foreach (ConnectionIF connection in connectionPoint.Connections)
						{
							foreach (PositionIF pos in connection.Positions)
							{
								pos.SetAlignedPosition(offsetX, offsetY);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Rescales every element and connection point by the zoom value after the base has zoomed
		/// its own part of the network. The positions and sizes are changed in place on the network
		/// objects.
		/// </summary>
		protected override void Zoom(NetworkIF network, int scale)
		{
			base.Zoom(network, scale);

			// The cast comes before the division, so the quotient keeps its fraction. For example,
			// 150 gives 1.5 and 50 gives 0.5, where integer division would give 1 and 0. A scale
			// of 100 gives a factor of 1.
			float	fixedM = (float)scale / 100;

			foreach (StepIF step in network.Steps)
			{
				// Position and size are scaled by the same factor, so the proportions of each
				// element are kept.
				step.Position.CalcScalingPosition(fixedM);
				step.CalcScalingSize(fixedM);

				if (step.ConnectionPointIn != null && step.ConnectionPointIn.Connections != null)
				{
					foreach (ConnectionIF connection in step.ConnectionPointIn.Connections)
					{
						foreach (PositionIF pos in connection.Positions)
						{
							pos.CalcScalingPosition(fixedM);
						}
					}
				}
			}

			// ActionBlock
			foreach (ActionBlockIF actionBlock in network.ActionBlocks)
			{
				actionBlock.Position.CalcScalingPosition(fixedM);
				actionBlock.CalcScalingSize(fixedM);

				if (actionBlock.ConnectionPointIn != null && actionBlock.ConnectionPointIn.Connections != null)
				{
					foreach (ConnectionIF connection in actionBlock.ConnectionPointIn.Connections)
					{
						foreach (PositionIF pos in connection.Positions)
						{
							pos.CalcScalingPosition(fixedM);
						}
					}
				}
			}

			// Transition
			foreach (TransitionIF transition in network.Transitions)
			{
				transition.Position.CalcScalingPosition(fixedM);
				transition.CalcScalingSize(fixedM);

				if (transition.ConnectionPointIn != null && transition.ConnectionPointIn.Connections != null)
				{
					foreach (ConnectionIF connection in transition.ConnectionPointIn.Connections)
					{
						foreach (PositionIF pos in connection.Positions)
						{
							pos.CalcScalingPosition(fixedM);
						}
					}
				}

				// Condition connections are scaled along with the transition's own input, just as
				// in alignment, so both stay consistent with the transition box.
				if (transition.Condition != null && transition.Condition.ConnectionPointIn != null
					&& transition.Condition.ConnectionPointIn.Connections != null)
				{
					foreach (ConnectionIF connection in transition.Condition.ConnectionPointIn.Connections)
					{
						foreach (PositionIF pos in connection.Positions)
						{
							pos.CalcScalingPosition(fixedM);
						}
					}
				}
			}

			// SelectionDivergence
			foreach (SelectionDivergenceIF divergence in network.SelectionDivergences)
			{
				divergence.Position.CalcScalingPosition(fixedM);
				divergence.CalcScalingSize(fixedM);

				if (divergence.ConnectionPointIn != null && divergence.ConnectionPointIn.Connections != null)
				{
					foreach (ConnectionIF connection in divergence.ConnectionPointIn.Connections)
					{
						foreach (PositionIF pos in connection.Positions)
						{
							pos.CalcScalingPosition(fixedM);
						}
					}
				}
			}

			// SelectionMerge
			foreach (SelectionConvergenceIF convergence in network.SelectionConvergences)
			{
				convergence.Position.CalcScalingPosition(fixedM);
				convergence.CalcScalingSize(fixedM);

				// Every input point of the convergence is visited. Each of its connections has all
				// of its points scaled.
				if (convergence.ConnectionPointIns.Count != 0)
				{
					foreach (ConnectionPointInIF connectionPoint in convergence.ConnectionPointIns)
					{
						foreach (ConnectionIF connection in connectionPoint.Connections)
						{
							foreach (PositionIF pos in connection.Positions)
							{
								pos.CalcScalingPosition(fixedM);
							}
						}
					}
				}
			}

			// SimultaneousDivergence
			foreach (SimultaneousDivergenceIF divergence in network.SimultaneousDivergences)
			{
				divergence.Position.CalcScalingPosition(fixedM);
				divergence.CalcScalingSize(fixedM);

				if (divergence.ConnectionPointIn != null && divergence.ConnectionPointIn.Connections != null)
				{
					foreach (ConnectionIF connection in divergence.ConnectionPointIn.Connections)
					{
						foreach (PositionIF pos in connection.Positions)
						{
							pos.CalcScalingPosition(fixedM);
						}
					}
				}
			}

			// SimultaneousMerge
			foreach (SimultaneousConvergenceIF convergence in network.SimultaneousConvergences)
			{
				// This is the last collection visited. Once it is done, every element kind handled
				// by alignment has also been scaled.
				convergence.Position.CalcScalingPosition(fixedM);
				convergence.CalcScalingSize(fixedM);

				if (convergence.ConnectionPointIns.Count != 0)
				{
					foreach (ConnectionPointInIF connectionPoint in convergence.ConnectionPointIns)
					{
						foreach (ConnectionIF connection in connectionPoint.Connections)
						{
							foreach (PositionIF pos in connection.Positions)
							{
								pos.CalcScalingPosition(fixedM);
							}
						}
					}
				}
			}
		}
		#endregion
	}
	#endregion
}
