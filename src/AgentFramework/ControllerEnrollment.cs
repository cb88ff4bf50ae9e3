/*
 * Answers a controller's enrollment request. The constructor installs OnClientRequest, which
 * accepts only this service id together with method id 1. CallEnroll deserializes the request and
 * passes the controller id, the user and the decrypted password to the Enroll callback. It then
 * returns every tenant the callback lists, with name, display name and handshake key. Any
 * exception along the way becomes an exception response carrying its text.
 */
using System;
using System.Collections.Generic;
using PC = IntegratorController;

namespace AgentFramework
{
    [ServiceId((ushort)Controller.ServiceId.Enrollment)]
    [CommunicationId((byte)CommunicationId.Controller)]
    public class ControllerEnrollment : DuplexHttpService
    {
        /// <summary>
        /// One enrollable tenant as supplied by the Enroll callback; all three fields are copied
        /// into the response.
        /// </summary>
        public class Tenant
        {
            public string name;
            public string displayName;
            public string handshakeKey;
        }

        /// <summary>
        /// Gets the password already decrypted; the tenants it returns make up the whole enrollment
        /// response.
        /// </summary>
        public delegate List<Tenant> EnrollCallback(string controllerID, string user, string password);
        public EnrollCallback Enroll;

        private const ushort EnrollMethodId = 1;
        private Log log = new Log("ControllerEnrollment");

        public ControllerEnrollment(ICommunicationServer server)
            : base(server)
        {
            onClientRequest = OnClientRequest;
        }

        /// <summary>
        /// Unlike Controller's handler, an unknown method id here is only logged and answered with
        /// the plain invalid response, not an exception response.
        /// </summary>
        private HttpComm.Message OnClientRequest(HttpComm.Message request)
        {
            HttpComm.Message response = ServiceResponse.CreateInvalid(request);

            UInt16 serviceId = RequestType.GetServiceId(request.type);
            if (serviceId != GetServiceId())
            {
                return response;
            }

            UInt16 methodId = RequestType.GetMethodId(request.type);
            if (methodId == EnrollMethodId)
            {
                // clientId is read as a Guid only for this log line; it is not passed to Enroll.
                log.Info("Controller {0} enrolling...", new Guid(request.clientId));
                return CallEnroll(request);
            }

            log.Info("Invalid method id:{0}.", methodId.ToString());
            return response;
        }

        private HttpComm.Message CallEnroll(HttpComm.Message request)
        {
            try
            {
                PC.EnrollmentRequest enrollRequest = ProtoBufDataSerializer.Deserialize<PC.EnrollmentRequest>(request.data);

                // If Enroll is unset, or returns null, the resulting NullReferenceException is
                // caught below and answered as an exception response.
                List<Tenant> tenants = Enroll(enrollRequest.controllerID, enrollRequest.user, Security.Decrypt(enrollRequest.password));

                PC.EnrollmentResponse enrollResponse = new PC.EnrollmentResponse();
                foreach (Tenant t in tenants)
                {
                    log.Info("Add tenant to response(for Enroll request): name={0}, displayName={1}.", t.name, t.displayName);

                    // Tenants are added in the order the callback returned them.
                    enrollResponse.tenant.Add(new PC.EnrollmentResponse.Tenant() { name = t.name, displayName = t.displayName, handshakeKey = t.handshakeKey });
                }

                return ServiceResponse.Create(request, enrollResponse);
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format("Get Controller Enrollment failed: {0}.", ex.ToString());
                log.Error(errorMessage);

                return ServiceResponse.CreateException(request, errorMessage);
            }
        }
    }

    /// <summary>
    /// Carries a PlatformErrorCode rather than a controller or agent code.
    /// </summary>
    public class ControllerEnrollmentException : DerivedAgentException<PlatformErrorCode>
    {
        public ControllerEnrollmentException(PlatformErrorCode errorCode, Int32 hresult) : base(errorCode, hresult) { }
    }
}
