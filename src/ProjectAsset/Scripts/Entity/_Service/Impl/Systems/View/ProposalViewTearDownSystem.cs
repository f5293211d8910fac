/*
 * On teardown, destroys the view of every proposal entity holding Proposal, Asset and View, then
 * removes its Asset.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ProposalViewTearDownSystem : ITearDownSystem {
    readonly IGroup<ProposalEntity> proposalsWithView;
    readonly List<ProposalEntity> proposalsBuffer;
    readonly IViewService viewService;

    public ProposalViewTearDownSystem(Contexts contexts, Services services) {
        proposalsWithView = contexts.proposal.GetGroup(
            ProposalMatcher.AllOf(
                ProposalMatcher.Proposal,
                ProposalMatcher.Asset,
                ProposalMatcher.View));
        proposalsBuffer = new List<ProposalEntity>();
        viewService = services.ViewService;
    }
    
    public void TearDown() {
        // The buffer copy is needed because removing Asset takes the entity out of the group while
        // the loop runs.
        foreach (var p in proposalsWithView.GetEntities(proposalsBuffer)) {
            viewService.DestroyView(p);
            p.RemoveAsset();
        }
    }
}
