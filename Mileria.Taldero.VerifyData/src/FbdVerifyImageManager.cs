/*
 * Supplies an image manager that reuses the PcsXml base class for diff handling, swaps in a
 * DrawFbdParts drawer, and decides which element of one network a jump should land on. GetLocalId
 * works in two stages: every non-empty element collection of the network contributes its own
 * top-left element, then the top-left of those candidates wins. Negative codes separate the
 * outcomes: -2 for a missing network, and -1 for the destination image or for a network with no
 * elements.
 */
using System.Collections.Generic;
using System.Linq;

using Mileria.Taldero.VerifyData.FbdDraw;
using Mileria.Taldero.VerifyData.PcsXml.IF;


namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// Inherits the diff handling of PcsXmlVerifyImageManager and declares only a constructor and
    /// the jump-target lookup.
    /// </summary>
    public class FbdVerifyImageManager : PcsXmlVerifyImageManager
    {

        /// <summary>
        /// The diff manager is passed straight to the base constructor; this class keeps no field
        /// of its own for it.
        /// </summary>
        public FbdVerifyImageManager(DiffManager diffInfo)
            :base(diffInfo)
        {
            // This body runs after the base constructor, so this DrawFbdParts instance replaces
            // any drawer the base may have assigned.
            Drawer = new DrawFbdParts();
        }

        /// <summary>

        /// Get local id that jump to.

        /// </summary>

        /// <param name="selectImage">Select image</param>

        /// <param name="network">network information</param>

        /// <returns>local id(when can't find local id is -1.)</returns>

        public override int GetLocalId(ImageType selectImage, NetworkIF network)

        {

            // Starts at -1 so that a non-null network whose collections are all empty still
            // returns the not-found value.
            int result = -1;

            // A null network skips the whole search and falls to the else branch, which reports -2
            // rather than -1.
            if (network != null)

            {

                // The destination image never yields a jump target: it returns -1 before any
                // collection is inspected, even when the network has elements.
                if (selectImage == ImageType.DstImage)

                {

                    return -1;

                }

                //first 

                List<FirstParts> firstParts = new List<FirstParts>();

                // Each collection is checked for Count > 0 before First is called, because First
                // throws InvalidOperationException on an empty sequence. Sorting by Y and then X
                // makes the candidate the topmost element, and the leftmost among equal Y; for
                // example, positions (X=30,Y=10), (X=5,Y=10) and (X=0,Y=20) yield (X=5,Y=10).
                if (network.Blocks.Count > 0)

                {

                    firstParts.Add((from recode in network.Blocks

                                    orderby recode.Position.Y, recode.Position.X

                                    select new FirstParts

                                    {

                                        Position = recode.Position,

                                        LocalId = recode.LocalId
                                    }).First());

                }

                // The same top-left pick repeats for each remaining collection, and each adds at
                // most one candidate, so firstParts ends with at most 13 entries, one per element
                // kind.
                if (network.InVariables.Count > 0)

                {

                    firstParts.Add((from recode in network.InVariables

                                    orderby recode.Position.Y, recode.Position.X

                                    select new FirstParts

                                    {

                                        Position = recode.Position,

                                        LocalId = recode.LocalId

                                    }).First());

                }

                if (network.InOutVariables.Count > 0)

                {

                    firstParts.Add((from recode in network.InOutVariables

                                    orderby recode.Position.Y, recode.Position.X

                                    select new FirstParts

                                    {

                                        Position = recode.Position,

                                        LocalId = recode.LocalId

                                    }).First());

                }

                if (network.OutVariables.Count > 0)

                {

                    firstParts.Add((from recode in network.OutVariables

                                    orderby recode.Position.Y, recode.Position.X

                                    select new FirstParts

                                    {

                                        Position = recode.Position,

                                        LocalId = recode.LocalId

                                    }).First());

                }

                if (network.Labels.Count > 0)

                {

                    firstParts.Add((from recode in network.Labels

                                    orderby recode.Position.Y, recode.Position.X

                                    select new FirstParts

                                    {

                                        Position = recode.Position,

                                        LocalId = recode.LocalId

                                    }).First());

                }

                if (network.Returns.Count > 0)

                {

                    firstParts.Add((from recode in network.Returns

                                    orderby recode.Position.Y, recode.Position.X

                                    select new FirstParts

                                    {

                                        Position = recode.Position,

                                        LocalId = recode.LocalId

                                    }).First());

                }

                if (network.Jumps.Count > 0)

                {

                    firstParts.Add((from recode in network.Jumps

                                    orderby recode.Position.Y, recode.Position.X

                                    select new FirstParts

                                    {

                                        Position = recode.Position,

                                        LocalId = recode.LocalId

                                    }).First());

                }

                if (network.Connectors.Count > 0)

                {

                    firstParts.Add((from recode in network.Connectors

                                    orderby recode.Position.Y, recode.Position.X

                                    select new FirstParts

                                    {

                                        Position = recode.Position,

                                        LocalId = recode.LocalId

                                    }).First());

                }

                if (network.LeftPowerRails.Count > 0)

                {

                    firstParts.Add((from recode in network.LeftPowerRails

                                    orderby recode.Position.Y, recode.Position.X

                                    select new FirstParts

                                    {

                                        Position = recode.Position,

                                        LocalId = recode.LocalId

                                    }).First());

                }

                if (network.Contacts.Count > 0)

                {

                    firstParts.Add((from recode in network.Contacts

                                    orderby recode.Position.Y, recode.Position.X

                                    select new FirstParts

                                    {

                                        Position = recode.Position,

                                        LocalId = recode.LocalId

                                    }).First());

                }

                if (network.Coils.Count > 0)

                {

                    firstParts.Add((from recode in network.Coils

                                    orderby recode.Position.Y, recode.Position.X

                                    select new FirstParts

                                    {

                                        Position = recode.Position,

                                        LocalId = recode.LocalId

                                    }).First());

                }

                if (network.Comments.Count > 0)

                {

                    firstParts.Add((from recode in network.Comments

                                    orderby recode.Position.Y, recode.Position.X

                                    select new FirstParts

                                    {

                                        Position = recode.Position,

                                        LocalId = recode.LocalId

                                    }).First());

                }

                if (network.ActionBlocks.Count > 0)

                {

                    firstParts.Add((from recode in network.ActionBlocks

                                    orderby recode.Position.Y, recode.Position.X

                                    select new FirstParts

                                    {

                                        Position = recode.Position,

                                        LocalId = recode.LocalId

                                    }).First());

                }

                // The list is empty only when every collection was empty, in which case result
                // stays -1.
                if (firstParts.Count > 0)

                {

                    // The second sort applies the same Y-then-X order across the candidates.
                    // OrderBy is stable, so when two candidates share a position, the one added
                    // first wins: Blocks beat InVariables, which beat InOutVariables, and so on in
                    // the order above. For example, a block at (X=40,Y=10) and an input variable
                    // at (X=5,Y=10) give the input variable's id, because Y ties and 5 is the
                    // smaller X.
                    result = (from recode in firstParts

                              orderby recode.Position.Y, recode.Position.X

                              select recode.LocalId).First();

                }

            }

            else

            {

                // Marks a missing network with a value distinct from the not-found -1, so the two
                // cases can be told apart by the returned number.
                result = -2;

            }

            // The single exit returns -2, -1 or the chosen LocalId; the DstImage check is the only
            // path that returns earlier.
            return result;

        }
    }
}
