CREATE TABLE WorkflowRuntime (
    RuntimeId uniqueidentifier NOT NULL PRIMARY KEY,
    Timer ntext NULL
);
