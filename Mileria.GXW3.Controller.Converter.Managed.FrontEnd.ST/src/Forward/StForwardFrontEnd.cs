/*
 * Checks that an instance ID names an ST body, then converts it for reading back from the PLC.
 * TranslateForPLCRead first calls ThrowIfInvalidId, which looks the ID up through a short-lived
 * EntityProvider. Only if that passes does it call the inherited Translate with the same ID. Any
 * exception from either step becomes a false result.
 */
using System;

using ExceptionManaged = Mileria.GXW3.Exception.Managed;
using ConverterFrontEndSTManaged = Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST;
using UtilityManaged = Mileria.GXW3.Utility.Managed;

using Mileria.GXW3.Entity.Managed;

using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Forward
{
    class StForwardFrontEnd : STFrontEnd
    {
        protected override string RootName
        {
            get
            {
                return rootName;
            }
            set
            {
                rootName = value;
            }
        }
        
        
        /// <summary>
        /// Assigns through the overridden RootName property, so the name lands in rootName before
        /// any translation runs.
        /// </summary>
        internal StForwardFrontEnd(string rootName )
        {
            RootName = rootName;
        }



        /// <summary>
        /// ST言語4演算記述PLC読出し用変換
        /// </summary>
        /// <param name="Id">イベントInstanceID</param>
        /// <returns>true:変換成功, false:変換失敗</returns>
        public bool TranslateForPLCRead(UInt64 Id)
        {
            // Every exception is swallowed here, including the one ThrowIfInvalidId raises on
            // purpose, so a false result carries no cause.
            try
            {
                // Validation must come first so that Translate only ever receives IDs of ST or
                // execute-order bodies.
                ThrowIfInvalidId(Id);
                Translate(Id);
            }
            catch (System.Exception)
            {
                //変換失敗
                return false;
            }

            return true;
        }

        /// <summary>
        /// CallID からCallEventを見つけるロジックが未実装なので、暫定対応として
        /// ここでデータをチェックする
        /// </summary>
        /// <param name="Id">テストしたいイベントのinstanceId</param>
        private void ThrowIfInvalidId(UInt64 Id)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                IElement element = provider.FindElement(Id);

                // An ID that finds nothing (null) fails the same way as an element that is neither
                // IStBody nor IExecuteOrderBody.
                if ((element == null) || ((element is IStBody == false) && (element is IExecuteOrderBody == false)))
                {
                    // ID に示した element が ST言語でない場合はExceptionを投げる
                    throw new ExceptionManaged.Gxw3SystemException();
                }
            }
        }

    }
}
