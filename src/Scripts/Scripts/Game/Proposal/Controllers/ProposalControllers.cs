/*
 * Reacts to component changes on proposal entities by driving their views and pools. Each listener
 * casts the incoming entity to ProposalEntity, so an entity of another type raises
 * InvalidCastException. Parent and active changes go straight to the view object. Time and integer
 * updates reach the view's scripts only when hasView is true. Validation results set the requested
 * flag and hand the entity to a ParentPool, and a new league link resets asset and timing state
 * before picking a prefab.
 */
using Game.Common.Listeners.AssetListeners;
using Game.Common.Listeners.IntegerListener;
using Game.Common.Listeners.LocalizationListeners;
using Game.Common.Listeners.ViewListeners;
using Game.Common.Util;
using Game.Common.Validators;
using Game.Proposal.View;
using Logging;
using Service;
using UnityEngine;

namespace Game.Proposal.Controllers
{
    public class ProposalTransformParentController : ITransformParentListener
    {
        public void OnTransformParent(IParentEntity entity, Transform value, bool worldPositionStays)
        {
            var proposalEntity = (ProposalEntity) entity;
            // There is no hasView check here, so the entity must already carry a view; Entitas
            // GetComponent throws when it is missing.
            proposalEntity.view.value.transform.SetParent(value, worldPositionStays);
        }
    }

    public class ProposalActiveController : IActiveListener
    {
        public void OnActive(ActiveEntity entity, bool value)
        {
            var proposalEntity = (ProposalEntity) entity;
            proposalEntity.view.value.SetActive(value);
        }
    }

    public class ProposalTimeRemainingController : ITimeRemainingListener
    {
        public void OnTimeRemained(TimeRemainingEntity entity, float value)
        {
            var proposalEntity = (ProposalEntity) entity;
            // Skipping entities without a view avoids the exception the view getter raises on a
            // missing component.
            if (proposalEntity.hasView)
                proposalEntity.view.value.GetComponent<ProposalView>().RefreshTime(proposalEntity);
        }
    }

    public class ProposalIntegerController : IIntegerListener
    {
        public void OnInteger(IntegerEntity entity, int value)
        {
            var proposalEntity = (ProposalEntity) entity;
            if (proposalEntity.hasView)
            {
                var controller = proposalEntity.view.value.GetComponent<ProposalTimeController>();
                // GetComponent returns null when the view object has no ProposalTimeController, so
                // such views ignore integer changes.
                if (controller != null)
                {
                    controller.OnProposalIntegerListener(proposalEntity);
                }
            }
        }
    }

    public class ProposalTimeValidationStatusController : ITimeValidationStatusListener
    {
        public void OnTimeValidationStatusIsLess(TimeValidationStatusEntity entity, TimeValidationStatus value)
        {
            var proposalEntity = (ProposalEntity) entity;
            // The flag is set before Set is called, so ParentPool.Set runs on an entity already
            // marked as requested. The two handlers differ only in this flag and in which
            // configuration's pool receives the entity.
            entity.isTimeValidationRequested = true;
            Parent3Configuration.Parent().value.value.GetComponent<ParentPool>().Set(proposalEntity);
        }

        public void OnTimeValidationStatusIsEqual(TimeValidationStatusEntity entity, TimeValidationStatus value)
        {
            var proposalEntity = (ProposalEntity) entity;
            entity.isTimeValidationRequested = false;
            Parent1Configuration.Parent().value.value.GetComponent<ParentPool>().Set(proposalEntity);
        }
    }

    public class ProposalNewController : INewListener
    {
        public void OnNew(NewEntity entity) 
        {
            Debug.Log("OnNewProposalController");
        }
    }

    public class ProposalNewRemovedController : INewRemovedListener
    {
        public void OnNewRemoved(NewEntity entity) 
        {
        }
    }

    public class ProposalPoolViewController : IPoolViewListener
    {
        public void OnPoolView(PoolViewEntity entity) 
        {
        }
    }

    public class ProposalAssetController: IAssetListener
    {
        public void OnAsset(AssetEntity entity, string name)
        {
        }
    }

    public class ProposalLeagueLinkController : IProposalLeagueLinkListener
    {
        public void OnProposalLeagueLink(ProposalEntity entity, LeagueLink value)
        {
            // Clears the previous state first. RemoveTimeRemaining uses Entitas RemoveComponent,
            // which throws if no TimeRemaining is attached, so this path expects one to exist.
            entity.isAssetLoaded = false;
            entity.RemoveTimeRemaining();
            entity.isTimeValidationRequested = false;
            // Case order matters: the guarded Tournament case must come before the plain one. A
            // Tournament with MatchType.Team gets the PvP prefab, and any other Tournament falls
            // to the next case. AddAsset throws if an asset is already attached. PursuitStars adds
            // no asset and only sets its flag, and unlisted types add nothing.
            switch (value.ProposalType)
            {
                case ProposalType.Tournament when value.MatchType == MatchType.Team:
                    entity.AddAsset(Assets.PvpTournamentProposalPrefab);
                    break;
                case ProposalType.Tournament:
                    entity.AddAsset(Assets.TournamentProposalPrefab);
                    break;
                case ProposalType.Friendly:
                    entity.AddAsset(Assets.FriendlyProposalPrefab);
                    break;
                case ProposalType.AllStar:
                    entity.AddAsset(Assets.AllStarProposalPrefab);
                    break;
                case ProposalType.Featured:
                    entity.AddAsset(Assets.FeaturedProposalPrefab);
                    break;
                case ProposalType.PursuitStars:
                    entity.isPursuitStars = true;
                    return;
            }
        }
    }

    public class ProposalAssetLoadedController: IAssetLoadedListener
    {
        public void OnAssetLoaded(AssetLoadedEntity entity)
        {
        }
    }
    
    public class ProposalDestroyedController : IDestroyedListener
    {
        public void OnDestroyed(DestroyedEntity entity) 
        {
        }
    }
}
