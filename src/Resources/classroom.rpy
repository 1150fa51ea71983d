# Placeholder: stands for the translated script classroom.rpy.
