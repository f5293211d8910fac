/*
 * A Systems container whose constructors do nothing; the name argument is discarded.
 */
using Entitas;

public class Feature : Systems {

    public Feature(string name) {
    }

    public Feature() {
    }
}
