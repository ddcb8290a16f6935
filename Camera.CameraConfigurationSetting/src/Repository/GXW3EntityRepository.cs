/*
 * Reads camera entity data through the entity callback registered in the shared callback holder,
 * keyed by the start IO taken from the application data holder; construction throws when no
 * callback is registered.
 */
using System;
using Recording.CallbackIF;
using Recording.InterfaceData;
using Camera.CameraConfigurationSetting.Model.Entity.Data;

namespace Camera.CameraConfigurationSetting.Repository
{
    internal class GXW3EntityRepository : IGXW3EntityRepository
    {
        private IEntityCallback m_entityCallback;

        public GXW3EntityRepository()
        {
            this.m_entityCallback = CallbackHolder.GetInstance().EntityCallback;
            if (null == m_entityCallback)
            {
                throw new InvalidOperationException();
            }
        }

        public EntityDataForCamera GetGXW3EntityData()
        {
            try
            {
                // An InvalidOperationException from the callback becomes a null result, so callers
                // must check for null.
                return m_entityCallback.GetEntityDataForCamera(ApplicationDataHolder.GetInstance().StartIO);
            }
            catch(InvalidOperationException)
            {
                return null;
            }
        }
    }
}
