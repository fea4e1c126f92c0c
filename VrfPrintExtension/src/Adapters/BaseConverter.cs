/*
 * Base for one-way converters from a T2 source to a T1 result: Convert forwards to the subclass's
 * DoConvert, and subclasses share the project wrapper and application singleton captured at
 * construction.
 */
using VrfPrintExtension.Adapters.DataSystem;
using LanriDor;

namespace VrfPrintExtension.Adapters
{
    public abstract class BaseConverter<T1, T2>
    {
        protected TSApplication _sa;

        protected BaseConverter(ProjectWraper project)
        {
            Project = project;
            _sa     = TSApplication.Instance;
        }

        protected ProjectWraper Project
        {
            get;
            private set;
        }

        public T1 Convert(T2 sourceObject)
        {
            return DoConvert(sourceObject);
        }

        public abstract T1 DoConvert(T2 sourceObject);
    }
}
