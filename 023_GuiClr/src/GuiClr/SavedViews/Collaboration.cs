using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using GuiClr.App;
using GuiClr.Rpc;
using GuiClr.Rpc.ProtoBufHelpers;

namespace GuiClr.SavedViews
{
    public delegate void CollaborationRequestHandler(CollaborationRequest request);
    public delegate void CollaborationResponseHandler(CollaborationResponse response);
    public delegate void SharedViewCollaboratorsHandler(SharedViewSessionGid sessionGid, IEnumerable<LoginSessionGid> loginSessions);

    /// <summary>
    /// Asks other operators to join a shared view and answers their asks, through the SharedView
    /// service of the site that holds the invited session. The asks and answers of others reach
    /// this client as notifications; Receive passes them on to RequestMade and ResponseReceived.
    /// </summary>
    public class Collaboration
    {
        private readonly IRpcClient m_rpcClient;

        public Collaboration()
            : this(new RpcClient())
        {
        }

        public Collaboration(IRpcClient rpcClient)
        {
            m_rpcClient = rpcClient;
        }

        public event CollaborationRequestHandler RequestMade;
        public event CollaborationResponseHandler ResponseReceived;

        public void RequestCollaboration(SharedViewSessionGid sharedViewSession, string savedViewName, string message, LoginSessionGid sendTo)
        {
            var request = new ProtoBufRequestCollaborationReq
            {
                SendToLoginSession = sendTo,
                UserMessage = message,
                SharedViewSessionGid = sharedViewSession,
                SavedViewName = savedViewName,
                RequestingUserName = Environment.UserName,
                RequestingMachineName = Environment.MachineName,
            };
            Post_(m_rpcClient.SendMessage(sendTo.ToClusterGid, request));
        }

        public void ResponseToCollaborationRequest(SharedViewSessionGid sharedViewSession, bool bAccepted, LoginSessionGid respondTo)
        {
            var answer = new ProtoBufAnswerCollaborationReq
            {
                Accepted = bAccepted,
                SharedViewSessionGid = sharedViewSession,
                RespondToLoginSession = respondTo,
                RespondingUserName = Environment.UserName,
                RespondingMachineName = Environment.MachineName,
            };
            Post_(m_rpcClient.SendMessage(respondTo.ToClusterGid, answer));
        }

        public void Receive(CollaborationRequest request)
        {
            RequestMade?.Invoke(request);
        }

        public void Receive(CollaborationResponse response)
        {
            ResponseReceived?.Invoke(response);
        }

        /// <summary>
        /// An ask that does not arrive is the same to the user as one declined, so the reply is
        /// not awaited.
        /// </summary>
        private static async void Post_(Task<HttpResponseMessage> request)
        {
            try
            {
                (await request).Dispose();
            }
            catch (HttpRequestException)
            {
            }
            catch (TaskCanceledException)
            {
            }
        }
    }

    /// <summary>
    /// Who takes part in each shared view session.
    /// </summary>
    public interface ISharedViewCollaborators
    {
        IEnumerable<LoginSessionGid> GetCollaborators(SharedViewSessionGid sharedViewSession);

        event SharedViewCollaboratorsHandler CollaborationChanged;
    }

    /// <summary>
    /// The sessions that accepted to join each shared view session, from the answers the
    /// application's Collaboration receives.
    /// </summary>
    public class SharedViewCollaborators : ISharedViewCollaborators
    {
        private readonly SortedDictionary<SharedViewSessionGid, List<LoginSessionGid>> m_collaborators = new SortedDictionary<SharedViewSessionGid, List<LoginSessionGid>>();

        public SharedViewCollaborators()
            : this(GuiManager.Instance.SavedViewCollaboration)
        {
        }

        public SharedViewCollaborators(Collaboration collaboration)
        {
            collaboration.ResponseReceived += OnResponseReceived_;
        }

        public event SharedViewCollaboratorsHandler CollaborationChanged;

        public IEnumerable<LoginSessionGid> GetCollaborators(SharedViewSessionGid sharedViewSession)
        {
            List<LoginSessionGid> sessions;
            return m_collaborators.TryGetValue(sharedViewSession, out sessions) ? sessions.ToList() : Enumerable.Empty<LoginSessionGid>();
        }

        private void OnResponseReceived_(CollaborationResponse response)
        {
            if (!response.IsAccepted)
            {
                return;
            }
            List<LoginSessionGid> sessions;
            if (!m_collaborators.TryGetValue(response.SharedViewSession, out sessions))
            {
                m_collaborators[response.SharedViewSession] = sessions = new List<LoginSessionGid>();
            }
            if (!sessions.Contains(response.RespondingSession))
            {
                sessions.Add(response.RespondingSession);
                CollaborationChanged?.Invoke(response.SharedViewSession, sessions.ToList());
            }
        }
    }
}
