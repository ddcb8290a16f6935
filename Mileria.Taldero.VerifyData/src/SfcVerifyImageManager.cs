/*
 * Finds the local ID of the element placed first in a network's layout, meaning the one with the
 * smallest Y and, among equal Y, the smallest X. It looks across every element kind the network
 * exposes. The class reuses the base image manager with the diff data passed in and swaps in a
 * drawer for sequential function chart parts. GetLocalId first handles a null network and a
 * destination-image request. It then reduces each non-empty element collection to its own top-left
 * candidate and picks the top-left one among those candidates.
 */
using System.Collections.Generic;
using System.Linq;

using Mileria.Taldero.VerifyData.PcsXml.IF;

namespace Mileria.Taldero.VerifyData
{
  /// <summary>
  /// Specializes the base image manager: only the drawer and the rule for choosing a network's
  /// first local ID differ.
  /// </summary>
  public class SfcVerifyImageManager : PcsXmlVerifyImageManager
  {
    /// <summary>
    /// The diff data goes straight to the base constructor. Drawer is replaced afterwards, so any
    /// drawer the base set up is overwritten.
    /// </summary>
    public SfcVerifyImageManager(DiffManager diffInfo) : base(diffInfo)
    {
      this.Drawer = new Mileria.Taldero.VerifyData.SfcDraw.DrawSfcParts();
    }

		#region IVerifyImageManager メンバ

		/// <summary>
		/// Returns -2 for a null network and -1 when the destination image is asked for or the
		/// network holds no elements. Otherwise it returns the LocalId of the top-left element.
		/// </summary>
		public override int GetLocalId(ImageType selectImage, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
		{
      // Starts at -1 so that a network whose collections are all empty falls through to -1 without
      // a separate check.
      int localId = -1;

      if (network == null)
      {
        // A null network is marked as -2 so callers can tell it apart from the -1 cases.
        localId = -2;
      }
      else
      {
        if (selectImage == ImageType.DstImage)
        {
					// The destination image never gets a local ID from this method, and no
					// collection is scanned for it.
					return -1;
        }
 
        // Holds at most one candidate per element kind. Each candidate keeps only the position and
        // LocalId needed for the final comparison.
        List<FirstParts> selectList = new List<FirstParts>();

        #region Blockオブジェクト
        if (network.Blocks.Count > 0)
        {
          // OrderBy/ThenBy form a stable sort, so blocks tied on both Y and X keep their
          // collection order and the earliest one becomes the candidate. The Count check guards
          // First(), which would throw on an empty sequence.
          selectList.Add(
            network.Blocks.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region InVariableオブジェクト
        // Each of the following regions repeats the block pattern for another collection type.
        // Regions for empty collections add nothing, so the candidate list shrinks rather than
        // getting placeholder entries.
        if (network.InVariables.Count > 0)
        {
          selectList.Add(
            network.InVariables.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region InOutVariableオブジェクト
        if (network.InOutVariables.Count > 0)
        {
          selectList.Add(
            network.InOutVariables.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region OutVariableオブジェクト
        if (network.OutVariables.Count > 0)
        {
          selectList.Add(
            network.OutVariables.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region Labelオブジェクト
        if (network.Labels.Count > 0)
        {
          selectList.Add(
            network.Labels.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region Returnオブジェクト
        if (network.Returns.Count > 0)
        {
          selectList.Add(
            network.Returns.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region Jumpオブジェクト
        if (network.Jumps.Count > 0)
        {
          selectList.Add(
            network.Jumps.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region Connectorオブジェクト
        if (network.Connectors.Count > 0)
        {
          selectList.Add(
            network.Connectors.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region LeftPowerRailオブジェクト
        // Power rails take part in the comparison like any other element. A rail at the far left
        // of a row can therefore win the X tie-break for that row.
        if (network.LeftPowerRails.Count > 0)
        {
          selectList.Add(
            network.LeftPowerRails.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region Contactオブジェクト
        if (network.Contacts.Count > 0)
        {
          selectList.Add(
            network.Contacts.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region Coilオブジェクト
        if (network.Coils.Count > 0)
        {
          selectList.Add(
            network.Coils.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region Commentオブジェクト
        if (network.Comments.Count > 0)
        {
          selectList.Add(
            network.Comments.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region Stepオブジェクト
        // Step candidates compete on position alone. The element kind plays no part in the choice,
        // except through the order in which candidates are added.
        if (network.Steps.Count > 0)
        {
          selectList.Add(
            network.Steps.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region ActionBlockオブジェクト
        if (network.ActionBlocks.Count > 0)
        {
          selectList.Add(
            network.ActionBlocks.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region Transitionオブジェクト
        if (network.Transitions.Count > 0)
        {
          selectList.Add(
            network.Transitions.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region SelectionDivergenceオブジェクト
        if (network.SelectionDivergences.Count > 0)
        {
          selectList.Add(
            network.SelectionDivergences.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region SelectionConvergenceオブジェクト
        if (network.SelectionConvergences.Count > 0)
        {
          selectList.Add(
            network.SelectionConvergences.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region SimultaneousDivergenceオブジェクト
        if (network.SimultaneousDivergences.Count > 0)
        {
          selectList.Add(
            network.SimultaneousDivergences.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        #region SimultaneousConvergenceオブジェクト
        // This is the last kind added, so on an exact position tie with an earlier kind it loses,
        // because the final sort is stable.
        if (network.SimultaneousConvergences.Count > 0)
        {
          selectList.Add(
            network.SimultaneousConvergences.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode =>
              new FirstParts()
              {
                Position = recode.Position,
                LocalId = recode.LocalId
              }).First());
        }
        #endregion

        // The smallest of the per-kind minimums equals the overall minimum, so sorting the short
        // candidate list gives the same answer as sorting every element at once. Example: a Block
        // candidate at (40,10), a Contact at (5,10) and a Step at (0,20). Y=10 keeps the Block and
        // the Contact, and X=5 selects the Contact's LocalId. The Step's X of 0 never matters
        // because its Y is larger.
        if (selectList.Count > 0)
        {
          localId = selectList.OrderBy(recode => recode.Position.Y).ThenBy(recode => recode.Position.X).Select(recode => recode.LocalId).First();
        }
      }
      // This single return covers the -2 null case, the -1 empty case and a found ID. Only the
      // destination-image case returns early.
      return localId;
		}

		#endregion
	}
}
