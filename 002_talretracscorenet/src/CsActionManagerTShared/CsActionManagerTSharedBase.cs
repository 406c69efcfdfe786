/*
 * Binds the shared manager base to a model type T by keeping one default T, created on first
 * access with Activator.CreateInstance, and exposing it as the ICsModel whose model name
 * ApplyDefaultsAsync uses as concept code.
 */
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Interfaces;
using System;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    public abstract class CsActionManagerTSharedBase<T>: CsActionManagerSharedBase, ICsActionManagerTShared<T>
    {
        protected CsActionManagerTSharedBase(ICsActionManager csActionManager) : base(csActionManager)
        {
        }
        private T _DefaultInstance;
        public T DefaultInstance
        {
            get
            {
                if (!_IsDefaultInstanceInited)
                {
                    _DefaultInstance = Activator.CreateInstance<T>();
                    _IsDefaultInstanceInited = true;
                }
                return _DefaultInstance;
            }
        }
        private bool _IsDefaultInstanceInited = false;
        /// <summary>
        /// Direct cast: throws InvalidCastException when csModel is not a T.
        /// </summary>
        protected T CastToT(ICsModel csModel)
        {
            return (T)csModel;
        }
        public override ICsModel GetDefaultInstanceAsCsModel()
        {
            return DefaultInstance as ICsModel;
        }
    }
}
