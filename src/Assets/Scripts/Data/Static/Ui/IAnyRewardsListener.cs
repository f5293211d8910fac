/*
 * Callback contract that receives a UiEntity and a List of BaseRewardCardResult entries.
 */
using System.Collections.Generic;

public interface IAnyRewardsListener {
    void OnAnyRewards(UiEntity entity, List<BaseRewardCardResult> value);
}
