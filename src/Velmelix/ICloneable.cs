namespace velmelix {
    /// <summary>
    /// RoutePoint is a generic type parameter here, not a concrete type.
    /// </summary>
    public interface ICloneable<RoutePoint> {

        // the identifier of the clone
        System.Guid CloneId
        {
            get;
            set;
        }

        // this is the method that must be implemented by all objects that need to be declared cloneable
        RoutePoint Clone();
    }
}
