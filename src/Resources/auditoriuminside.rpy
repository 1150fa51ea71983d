# Placeholder: stands for the translated script auditoriuminside.rpy.
