/*
 * Converts communication connector records between their persisted form and presentation view
 * models. Loading switches on the stored ConnectorType to build a pipe, control wire or group wire
 * view model. The Principle methods and the overloads given a CommunicationConnector model build
 * only a group wire view model, and any other type yields null. Saving picks the ConnectorType
 * from the view model's runtime type and copies Id, Location and Elevation.
 */
using Vrf.Core;
using Vrf.Persistence.Data;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Persistence.DataConverters
{
   public static class CommunicationConnectorDataConverter
   {
      /// <summary>
      /// Each case copies the same three fields, and the explicit cast converts the stored location
      /// to Point2D. An unhandled ConnectorType returns null, so callers must check the result.
      /// </summary>
      public static CommunicationConnectorViewModel GetCommunicationConnector(CommunicationConnectorData connectorData)
      {
         switch (connectorData.ConnectorType)
         {
            case ConnectorType.Pipe:
               return new PipeConnectorViewModel()
                         {
                            Location = (Point2D)connectorData.Location,
                            Id = connectorData.Id,
                            Elevation = connectorData.Elevation
                         };
            case ConnectorType.ControlWire:
               return new WireConnectorViewModel()
               {
                  Location = (Point2D)connectorData.Location,
                  Id = connectorData.Id,
                  Elevation = connectorData.Elevation
               };
            case ConnectorType.GroupWire:
               return new GroupWireConnectorViewModel()
               {
                  Location = (Point2D)connectorData.Location,
                  Id = connectorData.Id,
                  Elevation = connectorData.Elevation
               };
            default:
               return null;
         }
      }

      /// <summary>
      /// Builds the Principle group wire view model, a type distinct from the unqualified
      /// GroupWireConnectorViewModel used above. Pipe and control wire records return null.
      /// </summary>
      public static Vrf.Presentation.ViewModels.Principle.GroupWireConnectorViewModel GetPrincipleCommunicationConnector(CommunicationConnectorData connectorData)
      {
         var connectorType = connectorData.ConnectorType;

         if(connectorType == ConnectorType.GroupWire)
         {
            return new Vrf.Presentation.ViewModels.Principle.GroupWireConnectorViewModel()
            {
               Location = (Point2D)connectorData.Location,
               Id = connectorData.Id,
               Elevation = connectorData.Elevation
            };
         }
         return null;
      }

      /// <summary>
      /// Same as the overload above, except that the model is passed to the view model constructor.
      /// </summary>
      public static Vrf.Presentation.ViewModels.Principle.GroupWireConnectorViewModel GetPrincipleCommunicationConnector(CommunicationConnectorData connectorData, CommunicationConnector model)
      {
         var connectorType = connectorData.ConnectorType;

         if (connectorType == ConnectorType.GroupWire)
         {
            return new Vrf.Presentation.ViewModels.Principle.GroupWireConnectorViewModel(model)
            {
               Location = (Point2D)connectorData.Location,
               Id = connectorData.Id,
               Elevation = connectorData.Elevation
            };
         }
         return null;
      }

      /// <summary>
      /// Only group wire records take a model here. Pipe and control wire records give null, even
      /// though the overload without a model handles them.
      /// </summary>
      public static CommunicationConnectorViewModel GetCommunicationConnector(CommunicationConnectorData connectorData, CommunicationConnector model)
      {
         var connectorType = connectorData.ConnectorType;
         switch (connectorType)
         {
            case ConnectorType.GroupWire:
               return new GroupWireConnectorViewModel(model)
               {
                  Location = (Point2D)connectorData.Location,
                  Id = connectorData.Id,
                  Elevation = connectorData.Elevation
               };
            default:
               return null;
         }
      }

      /// <summary>
      /// Tests the runtime view model type, first pipe, then control wire. Anything else is stored
      /// as a group wire.
      /// </summary>
      public static CommunicationConnectorData GetCommunicationConnectorData(CommunicationConnectorViewModel communicationConnector)
      {
         if(communicationConnector is PipeConnectorViewModel)
         {
            return new CommunicationConnectorData()
            {
               Id = communicationConnector.Id,
               Location = communicationConnector.Location,
               ConnectorType = ConnectorType.Pipe,
               Elevation = communicationConnector.Elevation
            };
         }else if(communicationConnector is WireConnectorViewModel)
         {
            return new CommunicationConnectorData()
            {
               Id = communicationConnector.Id,
               Location = communicationConnector.Location,
               ConnectorType = ConnectorType.ControlWire,
               Elevation = communicationConnector.Elevation
            };
         }else
         {
            // Covers group wire view models and any other connector view model subtype. It creates
            // the ProjectCommunicationConnectorData subclass rather than the plain record.
            return new ProjectCommunicationConnectorData()
            {
               Id = communicationConnector.Id,
               Location = communicationConnector.Location,
               ConnectorType = ConnectorType.GroupWire,
               Elevation = communicationConnector.Elevation
            };
         }
      }

      /// <summary>
      /// Always yields a group wire ProjectCommunicationConnectorData, whatever the concrete type
      /// of the connector passed in.
      /// </summary>
      public static CommunicationConnectorData GetPrincipleCommunicationConnectorData(IProjectConnector communicationConnector)
      {
         return new ProjectCommunicationConnectorData()
         {
            Id = communicationConnector.Id,
            Location = communicationConnector.Location,
            ConnectorType = ConnectorType.GroupWire,
            Elevation = communicationConnector.Elevation
         };
      }
   }
}
