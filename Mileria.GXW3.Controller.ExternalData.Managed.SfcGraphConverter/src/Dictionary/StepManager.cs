/*
 * Keeps one Step object per device name, so every later lookup of the same device returns the
 * shared instance and links attach to one node. The special device S999 is never stored: each
 * lookup builds a new end step named "EndStep". Newly made steps get an empty jump-predecessor
 * list, which later code iterates.
 */
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Model;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Parser;

namespace Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Dictionary
{
    /// <summary>
    /// Stepのインスタンス生成を行う拡張辞書
    /// </summary>
    internal class StepManager
    {
        /// <summary>
        /// Stepの辞書
        /// </summary>
        Dictionary<string, Step> StepDic = new Dictionary<string, Step>();

        /// <summary>
        /// ステップ生成器
        /// </summary>
        Step genStep(string deviceName, string name, bool endStep)
        {
            // jumpPredecessor starts empty rather than null, because the generator iterates it.
            return new Step
                {
                    deviceName= deviceName,
                    name = name,
                    jumpPredecessor = new List<JumpStep>(),
                    endStep = endStep
                };
        }
        public Step genEndStep(string deviceName)
        {
           return genStep(deviceName, "EndStep", true);
        }
        public Step Lookup(string deviceName)
        {
            // Checked before the dictionary, so two S999 lookups return two distinct end-step
            // objects.
            if (deviceName == "S999") return genEndStep(deviceName);
            Step result;
            // On first sight of a device the step is created with its name equal to the device
            // name and cached.
            if(!StepDic.TryGetValue(deviceName, out result))
            {
                result = genStep(deviceName, deviceName, false);
                StepDic.Add(deviceName, result);
            }
            return result;
        }
    }
}
