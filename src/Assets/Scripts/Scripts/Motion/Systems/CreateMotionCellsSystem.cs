/*
 * Builds the race's motion cell entities at start and destroys every cell entity at teardown. Each
 * cell gets relative and world positions, both edges, and a two-way link to the cell created
 * before it.
 */
using Entitas;

// The race's motion cells (CarsMotionService.CreateCellDefinitions, left to right), linked to their neighbours;
// they move with the motion world.
public sealed class CreateMotionCellsSystem : IInitializeSystem, ITearDownSystem {
	private readonly MotionContext motionContext;
	private readonly CarsMotionService carsMotionService;
	private readonly IGroup<MotionEntity> cells;

	public CreateMotionCellsSystem(Contexts contexts, Services services) {
		motionContext = contexts.motion;
		carsMotionService = services.CarsMotionService;
		cells = contexts.motion.GetGroup(MotionMatcher.Cell);
	}

	public void Initialize() {
		MotionEntity previous = null;
		// Cells are created in definition order. For example, three definitions give A, B, C
		// linked A<->B<->C, with the first having no PreviousEntity and the last no NextEntity.
		foreach (var def in carsMotionService.CreateCellDefinitions()) {
			var cell = motionContext.CreateEntity();
			cell.isCell = true;
			cell.AddRelativePosition(def.relativePosition);
			cell.AddPosition(carsMotionService.GetWorldPositionFromRelativePosition(def.relativePosition));
			cell.AddLeftEdge(def.leftEdge);
			cell.AddRightEdge(def.rightEdge);
			if (previous != null) {
				cell.AddPreviousEntity(previous);
				previous.AddNextEntity(cell);
			}
			previous = cell;
		}
	}

	public void TearDown() {
		// GetEntities returns an array, so destroying cells inside the loop does not change what
		// is looped over.
		foreach (var cell in cells.GetEntities()) {
			cell.Destroy();
		}
	}
}
